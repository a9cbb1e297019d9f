using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.SandBox.GameComponents;
using TaleWorlds.CampaignSystem.SandBox.GameComponents.Map;
using TaleWorlds.Localization;

namespace MoreRenown
{
    class CalculateRenownGainOverride : DefaultBattleRewardModel
    {
        /// <summary>
        /// Override calculation of gained Renown after battle.  
        /// </summary>
        /// <param name="party">Player's party</param>
        /// <param name="renownValueOfBattle">Amount of renown the battle originally grants</param>
        /// <param name="contributionShare">Share of the contribution to the battle</param>
        public override ExplainedNumber CalculateRenownGain(PartyBase party, float renownValueOfBattle, float contributionShare)
        {
            // The file is reread on every call, so edited factors apply from the next battle.
            SettingsObject currentSettings = Settings.Load();
            ExplainedNumber result = base.CalculateRenownGain(party, renownValueOfBattle, contributionShare);
            // Bounds the result to 1..9999, and the battle multiplier then multiplies it.
            result.LimitMin(1.0f);
            result.LimitMax(9999f);
            result.AddFactor(currentSettings.BattleMultiplier - 1, null);
            
            return result;
        }
    }
}
