// Stand-in for the PowerPoint interop transition, animation, comment and hyperlink types (compiled into PowerPointAddIn, as embedded interop types are).
using System.Collections;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public interface SlideShowTransition
    {
        MsoTriState Hidden { get; set; }

        PpEntryEffect EntryEffect { get; set; }

        float Duration { get; }

        MsoTriState AdvanceOnTime { get; }

        float AdvanceTime { get; }
    }

    public interface TimeLine
    {
        Sequence MainSequence { get; }

        Sequences InteractiveSequences { get; }
    }

    /// <summary>
    /// Enumeration only here; the interop collection also has Count and an indexer.
    /// </summary>
    public interface Sequences : IEnumerable
    {
    }

    public interface Sequence
    {
        int Count { get; }

        Effect this[int Index] { get; }
    }

    public interface Effect
    {
        void Delete();
    }

    public interface Comments : IEnumerable
    {
        int Count { get; }

        Comment Add(float Left, float Top, string Author, string AuthorInitials, string Text);
    }

    public interface Comment
    {
        string Author { get; }

        string Text { get; }

        System.DateTime DateTime { get; }

        int TimeZoneBias { get; }

        Comments Replies { get; }

        void Delete();
    }

    public interface Hyperlinks : IEnumerable
    {
    }

    public interface Hyperlink
    {
        string Address { get; set; }

        dynamic Parent { get; }

        void Delete();
    }

    /// <summary>
    /// Only four of the interop enum's many entry effects are declared here.
    /// </summary>
    public enum PpEntryEffect
    {
        ppEffectNone = 0,
        ppEffectCut = 257,
        ppEffectRandom = 513,
        ppEffectFade = 1793
    }
}
