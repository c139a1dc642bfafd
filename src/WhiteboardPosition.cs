namespace ObmeVia
{
    /// <summary>
    /// Whiteboard position in pixels.
    /// </summary>
    public class WhiteboardPosition
    {
        /// <summary>
        /// Lower left corner X value in pixels. In this version set to 0
        /// </summary>
        public ushort LowerLeftCornerX { get; set; }

        /// <summary>
        /// Lower left corner Y value in pixels. In this version set to 0
        /// </summary>
        public ushort LowerLeftCornerY { get; set; }
        
        /// <summary>
        /// Lower right corner X value in pixels. 
        /// </summary>
        public ushort LowerRightCornerX { get; set; }

        /// <summary>
        /// Lower right corner Y value in pixels.
        /// </summary>
        public ushort LowerRightCornerY { get; set; }

        /// <summary>
        /// Upper right corner X value in pixels. In this version set to 0
        /// </summary>
        public ushort UpperRightCornerX { get; set; }

        /// <summary>
        /// Upper right corner Y value in pixels.In this version set to 0             
        /// </summary>
        public ushort UpperRightCornerY { get; set; }

        /// <summary>
        /// Upper left corner X value in pixels.
        /// </summary> 
        public ushort UpperLeftCornerX { get; set; }

        /// <summary>
        /// Upper left corner Y value in pixels.
        /// </summary>
        public ushort UpperLeftCornerY { get; set; }
    }
}
