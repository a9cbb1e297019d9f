/*
 * Registers the mod's renown models when a game starts and makes sure a settings file exists once
 * the module loads, so later reward calculations can read it.
 */
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using TaleWorlds.MountAndBlade;

namespace MoreRenown
{
    public class Main : MBSubModuleBase
    {
        protected override void InitializeGameStarter(Game game, IGameStarter starterObject)
        {
            // Models are added only for campaign games, so other game types keep the default
            // renown rules.
            if (game.GameType is Campaign)             
            {
                starterObject.AddModel(new CalculateRenownGainOverride());
                starterObject.AddModel(new TournamentRenownGainOverride());
            }                
        }
        protected override void OnSubModuleLoad()
        {
            if (!Settings.SettingsExist())
                Settings.CreateNewSettings();
        }
       
    }
}
