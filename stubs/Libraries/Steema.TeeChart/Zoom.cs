// Replacement of the TeeChart library's zoom settings (no package registry serves it): dragging
// with the left mouse button down and right zooms to the dragged rectangle, dragging to the left
// undoes the zoom.
namespace Steema.TeeChart
{
    public class Zoom
    {
        /// <summary>A drag shorter than this many pixels (either way) does not zoom.</summary>
        public int MinPixels { get; set; } = 16;

        public ZoomDirections Direction { get; set; } = ZoomDirections.Both;

        /// <summary>True while a zoom rectangle is being dragged; setting it false drops the drag.</summary>
        public bool Active { get; set; }
    }
}
