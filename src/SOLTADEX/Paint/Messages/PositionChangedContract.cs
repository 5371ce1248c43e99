using System.Drawing;

namespace SOLTADEX.Paint.Messages
{
    public class PositionChangedContract
    {
        private Point position;
        private bool isClosed;
        public PositionChangedContract()
        {
          
        }
        /// <summary>
        /// A null pos marks the pointer as closed and leaves Position at its default (0, 0). Any
        /// other value keeps it open at that point.
        /// </summary>
        public PositionChangedContract(Point? pos)
        {
            this.isClosed = false;
            this.isClosed = pos == null;
            if (pos != null)
            {
                this.position = pos.Value;
            }
        }
        public Point Position
        {
            get
            {
                return this.position;
            }
            set
            {
                this.position = value;
            }
        }
        public bool Closed
        {
            get
            {
                return this.isClosed;
            }
            set
            {
                this.isClosed = value;
            }
        }
    }
}
