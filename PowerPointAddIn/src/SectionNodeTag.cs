/*
 * Holds a section id and an emptiness flag, and builds a name by prefixing the id with "Section".
 */
namespace PowerPointAddIn
{
  class SectionNodeTag
  {
    public SectionNodeTag(string sectionId, bool isEmpty)
    {
      SectionId = sectionId;
      IsEmpty = isEmpty;
    }

    public string SectionId { get; }
    public bool IsEmpty { get; }

    public string UniqueName
    {
      get { return "Section" + SectionId; }
    }
  }
}
