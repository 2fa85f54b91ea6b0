using Android.Graphics;
using Android.Widget;

namespace BridaVo.Droid.Helpers
{
    public static class ButtonHelper
    {
        /// <summary>
        /// Greys the buttons out and turns them off.
        /// </summary>
        public static void DisableButtons(Color color, params Button[] buttons)
        {
            foreach (Button button in buttons)
            {
                button.Enabled = false;
                button.SetBackgroundColor(color);
                button.Alpha = 0.5f;
            }
        }
    }
}
