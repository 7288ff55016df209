/*
 * Inner frame part: reports its frame type, accepts string data, exposes IsDraw.
 */
namespace EvvoDex.Core.Parts.Frames
{
    public interface IFrameInternalParts
    {
        FrameTypes FrameType
        {
            get;
        }

        string Data
        {
            set;
        }

        bool IsDraw
        {
            get;
        }
    }
}
