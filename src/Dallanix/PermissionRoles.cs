namespace Dallanix
{
	public enum PermissionRoles
	{
		/// <summary>
		/// Both admin roles are 2147483647, int.MaxValue, which sets all 31 low bits. Both sales
		/// roles are 160.
		/// </summary>
		SuperAdmin = 2147483647,
		Administrator = 2147483647,
		SalesManager = 160,
		Sales = 160,
	}
}
