/*
 * Bounds for booking numbers, read from the minbookingNumber and maxbookingNumber XML attributes
 * of the element.
 */
using System.Xml.Serialization;

namespace CALRIBEX.ASF.Model.Twinfield.Config
{
    public class BookingNumberConfiguration
    {
        [XmlAttribute("minbookingNumber")]
        public int MinBookingNumber { get; set; }

        [XmlAttribute("maxbookingNumber")]
        public int MaxBookingNumber { get; set; }
    }
}
