/*
 * Internal platform hook. It builds platform configuration and token clients, and it passes raw
 * IntPtr API clients to player-stats and popup-gravity calls. ReportProgress defines the shape of
 * progress reports that take a completion callback.
 */
namespace GooglePlayGames
{
using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native.PInvoke;

	internal interface IClientImpl 
	{
		PlatformConfiguration CreatePlatformConfiguration(PlayGamesClientConfiguration clientConfig);

		TokenClient CreateTokenClient(bool reset);

		void GetPlayerStats(IntPtr apiClientPtr, Action<CommonStatusCodes, PlayerStats> callback);

		void SetGravityForPopups(IntPtr apiClient, Gravity gravity);
	}

	internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
