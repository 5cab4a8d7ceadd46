/*
 * Holds the XML-serialised Twinfield connection settings under the twinfield root: organisation,
 * credentials, login URL and booking-number bounds. Load and Save pass the whole object to the
 * shared Configuration store.
 */
using CALRIBEX.ASF.Config;
using CALRIBEX.ASF.Config.Attribute;
using System.Xml.Serialization;

namespace CALRIBEX.ASF.Model.Twinfield.Config
{
    [ConfigurationRoot("twinfield")]
    [XmlRoot("twinfield")]
    public class Twinfield
    {
        public Twinfield()
        {
            // Created here so a new instance has a bounds object instead of null.
            this.BookingNumbers = new BookingNumberConfiguration();
        }

        [XmlElement("organisation")]
        public string Organisation { get; set; }

        [XmlElement("username")]
        public string Username { get; set; }

        [XmlElement("password")]
        public string Password { get; set; }

        [XmlElement("bookingnumbers")]
        public BookingNumberConfiguration BookingNumbers { get; set; }

        [XmlElement("loginurl")]
        public string LoginUrl { get; set; }

        public static Twinfield Load() => Configuration.Load<Twinfield>();

        public void Save() => Configuration.Save(this);
    }
}
