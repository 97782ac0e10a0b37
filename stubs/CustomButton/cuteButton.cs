// Stand-in for the CustomButton library's cuteButton (not to be had here): a plain Button.
namespace CustomButton
{
    public class cuteButton : System.Windows.Forms.Button
    {
    }
}
