/*
 * Keeps fixed positions and sizes for a title and a list view in nested static classes, so screens
 * share one layout source; each value is a property recomputed on every read.
 */
using System.Windows.Forms;

namespace DalvoRio
{
    public static class ResponsiveConsts
    {
        // Titelkonfiguration
        public static class Titel
        {
            public static int X => 17;

            public static int Y => 10;

            public static int Height => 30;
        }

        // Listenkonfiguration
        public static class Listview
        {
            public static int X => 17;

            public static int Y => 46;

            public static int Height => 190;
            public static int Width => 280;
        }
    }
}
