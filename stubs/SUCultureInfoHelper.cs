// Stand-in for the utility library's culture helper (not served): the operating system's display
// language is taken to be the current UI culture.
using System.Globalization;

namespace Siemens.SAF.Utilities
{
    public class SUCultureInfoHelper
    {
        public CultureInfo WindowsDisplayCultureInfo => CultureInfo.CurrentUICulture;
    }
}
