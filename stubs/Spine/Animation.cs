// Stand-in for the Spine runtime's data classes (animations and their timelines): only the
// members the serializer reads and writes, with no logic of their own.
using System.Collections.Generic;

namespace Spine
{
    /// <summary>
    /// The implicit constructor and public fields here accept a null timelines list; the Spine
    /// runtime's Animation takes its timelines in its constructor and throws on null.
    /// </summary>
    public class Animation
    {
        public List<Timeline> timelines;
        public float duration;
        public string name;
    }

    public class Timeline
    {
    }

    public class CurveTimeline : Timeline
    {
        public float[] curves;
    }

    public class RotateTimeline : CurveTimeline
    {
        public int boneIndex;
        public float[] frames;
    }

    public class TranslateTimeline : CurveTimeline
    {
        public int boneIndex;
        public float[] frames;
    }

    public class ScaleTimeline : TranslateTimeline
    {
    }

    public class ColorTimeline : CurveTimeline
    {
        public int slotIndex;
        public float[] frames;
    }

    public class FFDTimeline : CurveTimeline
    {
        public int slotIndex;
        public float[] frames;
        public List<NestedFloatContainer> frameVerticesList;
    }

    public class AttachmentTimeline : Timeline
    {
        public int slotIndex;
        public float[] frames;
        public Dictionary<int, string> attachmentNamesDictionary;
    }

    public class EventTimeline : Timeline
    {
        public float[] frames;
        public List<Event> events;
    }

    public class DrawOrderTimeline : Timeline
    {
        public float[] frames;
        public List<NestedIntContainer> drawOrderList;
    }

    public class NestedFloatContainer
    {
        public int xIndex, yIndex;
        public float element;
    }

    public class NestedIntContainer
    {
        public int xIndex, yIndex, element;
    }
}
