namespace TALRENIA
{
    partial class Realmonitor
    {
        // Placeholder so that the program builds: issue 3 writes the screen's controls here.
        private void InitializeComponent()
        {
        }
    }
}
