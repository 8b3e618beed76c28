namespace IDControls
{
    /// <summary>
    /// Reads a control name of the form Class_Property.
    /// </summary>
    public static class ControlNameTool
    {
        /// <summary>
        /// The part before the first underscore; empty when the name has none.
        /// </summary>
        public static string GetClassName(string name)
        {
            int i = name.IndexOf('_');
            return i < 0 ? "" : name.Substring(0, i);
        }

        /// <summary>
        /// The part after the first underscore; the whole name when it has none.
        /// </summary>
        public static string GetPropertyName(string name)
        {
            return name.Substring(name.IndexOf('_') + 1);
        }
    }
}
