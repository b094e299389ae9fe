/*
 * Holds mutable shared window coordinates, all starting at 30, and a three-value file-action enum.
 */
namespace VallaRel
{
    public static class WindowPlacementSettings
    {
        public static int DefaultX = 30;
        public static int DefaultY = 30;
        public static int LastX = 30;
        public static int LastY = 30;
    }

    public enum FileAction
    {
        Open, Insert, TabAdd
    }
}
