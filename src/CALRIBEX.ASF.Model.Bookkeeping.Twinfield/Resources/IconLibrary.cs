/*
 * Icon references into one 24-by-24 image resource. Each constant appends a cell position to the
 * shared library path.
 */
namespace CALRIBEX.ASF.Model.Twinfield.Resources
{
    public static class IconLibrary
    {
        private const string LIBRARY_URL = "library:Resources/CALRIBEX.ASF.Model.Twinfield/Resources/twinfield.png[24,24]";

        public const string TWINFIELD_SYNC = LIBRARY_URL + "(1,1)";
        public const string TWINFIELD_LOGO = LIBRARY_URL + "(2,1)";
        public const string TWINFIELD_DELETE = LIBRARY_URL + "(3,1)";
    }
}
