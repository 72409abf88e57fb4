/*
 * Lists journal entry layouts, Table at 1 and Mutilple at 3.
 */
namespace Dallanix
{
	public enum JournalEntryTemplateType
	{
		Table = 1,
		Mutilple = 3,
	}
}
