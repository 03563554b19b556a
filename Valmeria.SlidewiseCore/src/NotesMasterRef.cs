namespace Valmeria.SlidewiseCore
{
	public class NotesMasterRef : MasterRef
	{
		internal NotesMasterRef(int notesMasterNumber, string name)
			: base(ObjectRefType.NotesMaster, "notesMaster", notesMasterNumber, name)
		{
		}
	}
}
