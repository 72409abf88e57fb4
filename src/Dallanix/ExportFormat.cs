/*
 * Lists export formats PDF, JPG and HTML, valued 1, 3 and 5.
 */
namespace Dallanix
{
	public enum ExportFormat
	{
		PDF = 1,
		JPG = 3,
		HTML = 5,
	}
}
