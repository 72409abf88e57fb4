namespace Dallanix
{
	public enum PermissionRoles
	{
		/// <summary>
		/// Both admin roles are int.MaxValue, which sets all 31 low bits. Both sales roles are 160.
		/// </summary>
		SuperAdmin = int.MaxValue,
		Administrator = int.MaxValue,
		SalesManager = 160,
		Sales = 160,
	}
}
