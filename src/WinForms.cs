using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using BSE.Windows.Forms;
using System.Net.NetworkInformation;
using System.Resources;
using System.Runtime.Serialization.Formatters.Soap;

namespace Smarcha
{
}
