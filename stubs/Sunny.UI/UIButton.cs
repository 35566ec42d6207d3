// Stand-in for the SunnyUI package's UIButton, which no registry here serves: a plain WinForms Button.
namespace Sunny.UI
{
    public class UIButton : System.Windows.Forms.Button
    {
    }
}
