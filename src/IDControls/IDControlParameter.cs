namespace IDControls
{
    /// <summary>
    /// Per-control parameter object of an ID control.
    /// </summary>
    public class IDControlParameter
    {
        public delegate void SetHoverTimeHander(int hoverTime);

        private IIdControl control;

        public IDControlParameter(IIdControl control)
        {
            this.control = control;
        }
    }
}
