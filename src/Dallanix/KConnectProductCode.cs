/*
 * Lists three product codes, PCT, PPA and PPB, valued 1, 3, 5.
 */
namespace Dallanix
{
	public enum KConnectProductCode
	{
		PCT = 1,
		PPA = 3,
		PPB = 5,
	}
}
