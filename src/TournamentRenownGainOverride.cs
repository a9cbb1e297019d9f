using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.SandBox.GameComponents;
using TaleWorlds.CampaignSystem.SandBox.GameComponents.Map;
using TaleWorlds.Core;
using TaleWorlds.Localization;

namespace MoreRenown
{
    class TournamentRenownGainOverride : DefaultTournamentModel
    {
        /// <summary>
        /// Override calculation of gained Renown after a tournament.  
        /// </summary>
        /// <param name="winner">Winner of the tournament</param>
        /// <param name="town">Town where the tournament takes place</param>
        public override int GetRenownReward(Hero winner, Town town)
        {
            SettingsObject currentSettings = Settings.Load();
            // Integer product: a base reward of 3 with multiplier 4 gives 12, and a multiplier of
            // 0 removes the reward.
            return base.GetRenownReward(winner, town) * currentSettings.TournamentMultiplier;
        }
    }
}
