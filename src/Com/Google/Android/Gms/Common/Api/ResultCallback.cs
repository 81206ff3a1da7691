/*
 * Callback for a finished result, constrained to types that implement Result.
 */
namespace Com.Google.Android.Gms.Common.Api
{
	public partial interface ResultCallback<R> where R : Com.Google.Android.Gms.Common.Api.Result
	{
		void onResult(R arg_Result_1);
	}
}
