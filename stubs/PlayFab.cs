// Stand-in for the PlayFab client SDK and its game server: the accounts kept in memory, each callback called
// at once.
using System;
using System.Collections.Generic;
using System.Linq;
using PlayFab.ClientModels;

namespace PlayFab
{
    public class PlayFabError { public string ErrorMessage; }

    /// <summary>An account on the server. Only a test's own call gives it items or statistics.</summary>
    public class PlayFabAccount
    {
        public string CustomId;
        public string DisplayName;
        public readonly List<string> Items = new List<string>();
        public readonly Dictionary<string, int> Statistics = new Dictionary<string, int>();
    }

    public static class PlayFabClientAPI
    {
        /// <summary>The server's accounts by PlayFabId.</summary>
        public static readonly Dictionary<string, PlayFabAccount> Accounts = new Dictionary<string, PlayFabAccount>();
        static PlayFabAccount loggedIn;

        /// <summary>
        /// Any unknown CustomId gets a new account here. The real SDK creates one only when the
        /// request sets CreateAccount, a field this stub's request lacks, and otherwise reports an
        /// error.
        /// </summary>
        public static void LoginWithCustomID(LoginWithCustomIDRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            string id = Accounts.FirstOrDefault(a => a.Value.CustomId == request.CustomId).Key;
            if (id == null)
            {
                // Ids here are the account count in 16 hex digits, 0000000000000001 for the first,
                // rather than ones the PlayFab service assigns.
                id = (Accounts.Count + 1).ToString("X16");
                Accounts[id] = new PlayFabAccount { CustomId = request.CustomId };
            }
            loggedIn = Accounts[id];
            resultCallback(new LoginResult { PlayFabId = id });
        }

        public static void GetUserInventory(GetUserInventoryRequest request, Action<GetUserInventoryResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            if (LoggedIn(errorCallback))
                resultCallback(new GetUserInventoryResult { Inventory = loggedIn.Items.Select(i => new ItemInstance { ItemId = i }).ToList() });
        }

        public static void UpdateUserTitleDisplayName(UpdateUserTitleDisplayNameRequest request, Action<UpdateUserTitleDisplayNameResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            if (!LoggedIn(errorCallback)) return;
            loggedIn.DisplayName = request.DisplayName;
            resultCallback(new UpdateUserTitleDisplayNameResult());
        }

        public static void GetPlayerProfile(GetPlayerProfileRequest request, Action<GetPlayerProfileResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            if (!LoggedIn(errorCallback)) return;
            if (!Accounts.TryGetValue(request.PlayFabId ?? "", out PlayFabAccount account))
            {
                errorCallback(new PlayFabError { ErrorMessage = "Unknown PlayFabId " + request.PlayFabId });
                return;
            }
            resultCallback(new GetPlayerProfileResult
            {
                PlayerProfile = new PlayerProfileModel
                {
                    DisplayName = account.DisplayName,
                    Statistics = account.Statistics.Select(s => new StatisticModel { Name = s.Key, Value = s.Value }).ToList()
                }
            });
        }

        static bool LoggedIn(Action<PlayFabError> errorCallback)
        {
            if (loggedIn == null) errorCallback(new PlayFabError { ErrorMessage = "Not logged in" });
            return loggedIn != null;
        }
    }
}

namespace PlayFab.ClientModels
{
    public class LoginWithCustomIDRequest { public string CustomId; }
    public class LoginResult { public string PlayFabId; }
    public class GetUserInventoryRequest { }
    public class GetUserInventoryResult { public List<ItemInstance> Inventory; }
    public class ItemInstance { public string ItemId; }
    public class UpdateUserTitleDisplayNameRequest { public string DisplayName; }
    public class UpdateUserTitleDisplayNameResult { }
    public class GetPlayerProfileRequest { public string PlayFabId; }
    public class GetPlayerProfileResult { public PlayerProfileModel PlayerProfile; }
    public class PlayerProfileModel { public string DisplayName; public List<StatisticModel> Statistics; }
    public class StatisticModel { public string Name; public int Value; }
}
