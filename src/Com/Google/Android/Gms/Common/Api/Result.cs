/*
 * Result contract: every API result exposes its Status through getStatus.
 */
namespace Com.Google.Android.Gms.Common.Api
{
	public partial interface Result 
	{
		Status getStatus();
	}
}
