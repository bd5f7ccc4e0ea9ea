/*
 * Shows a status message on a WinForms label, coloured by message kind and prefixed with ">> "; a
 * value outside the enum falls back to black.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LandaRa.Utility
{
   public static class StatusMessages
   {
      public enum Type
      {
         Info,
         Error,
         Debug
      }

      private static Color color(Type type)
      {
         switch (type)
         {
            case Type.Info: return Color.SeaGreen;
            case Type.Error: return Color.Red;
            case Type.Debug: return Color.SkyBlue;
            default: return Color.Black;
         }
      }

      public static void Message(Label label, Type type, string message)
      {
         label.ForeColor = color(type);
         // Replaces any earlier text; like any control update, it must run on the label's UI
         // thread.
         label.Text = ">> " + message;
      }
   }
}
