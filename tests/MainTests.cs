/*
 * Tests the module's Main against the stub game classes, each in a fresh temporary game folder
 * whose settings file sits at Modules/MoreRenown/settings.json. Start follows the game's order of
 * load, then initialize, and the tests read the registered models back from the BasicGameStarter.
 * Rewriting the settings file between calls checks that the models read it again.
 */
using System;
using System.IO;
using System.Linq;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.SandBox.GameComponents;
using TaleWorlds.CampaignSystem.SandBox.GameComponents.Map;
using TaleWorlds.Core;
using Xunit;

namespace MoreRenown
{
    public class MainTests
    {
        private readonly string settingsFile;

        public MainTests()
        {
            string gameFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(gameFolder, "Modules/MoreRenown"));
            // The working directory is process-wide, and xUnit runs a class's tests one at a time,
            // so each constructor's folder stays current through its test.
            Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(gameFolder, "bin/Win64_Shipping_Client")).FullName);
            settingsFile = Path.Combine(gameFolder, "Modules/MoreRenown/settings.json");
        }

        private static BasicGameStarter Start(GameType gameType)
        {
            Main main = new Main();
            main.OnSubModuleLoad();
            BasicGameStarter starter = new BasicGameStarter();
            main.InitializeGameStarter(new Game { GameType = gameType }, starter);
            return starter;
        }

        [Fact]
        public void ModLoadWritesDefaultsAndKeepsAnExistingFile()
        {
            Start(new Campaign());
            // Both multipliers default to 4, and a file that is already there, even "{}", is left
            // as it is on the next load.
            Assert.Equal(4, Settings.Load().BattleMultiplier);
            Assert.Equal(4, Settings.Load().TournamentMultiplier);
            File.WriteAllText(settingsFile, "{}");
            Start(new Campaign());
            Assert.Equal("{}", File.ReadAllText(settingsFile));
        }

        [Fact]
        public void GameStartRegistersBothModelsInACampaignOnly()
        {
            BasicGameStarter starter = Start(new Campaign());
            Assert.Single(starter.Models.OfType<DefaultBattleRewardModel>());
            Assert.Single(starter.Models.OfType<DefaultTournamentModel>());
            Assert.Empty(Start(new GameType()).Models);
        }

        [Fact]
        public void BattleRenownIsBoundedAndRereadsTheFile()
        {
            DefaultBattleRewardModel model = Start(new Campaign()).Models.OfType<DefaultBattleRewardModel>().Single();
            // With multiplier 4, 50 × 0.5 × 4 = 100, while a zero battle is raised to the floor of
            // 1 and a huge one is capped at 9999.
            Assert.Equal(100f, model.CalculateRenownGain(new PartyBase(), 50f, 0.5f).ResultNumber);
            Assert.Equal(1f, model.CalculateRenownGain(new PartyBase(), 0f, 0.5f).ResultNumber);
            Assert.Equal(9999f, model.CalculateRenownGain(new PartyBase(), 1e9f, 1f).ResultNumber);
            File.WriteAllText(settingsFile, "{ \"BattleMultiplier\": 1 }");
            Assert.Equal(25f, model.CalculateRenownGain(new PartyBase(), 50f, 0.5f).ResultNumber);
        }

        [Fact]
        public void TournamentRenownRereadsTheFile()
        {
            DefaultTournamentModel model = Start(new Campaign()).Models.OfType<DefaultTournamentModel>().Single();
            // The stub's base reward of 3 is multiplied: 3 × 4 = 12, 3 × 2 = 6, and "{}" leaves
            // the multiplier at 0, so the reward is 0.
            Assert.Equal(12, model.GetRenownReward(new Hero(), new Town()));
            File.WriteAllText(settingsFile, "{ \"TournamentMultiplier\": 2 }");
            Assert.Equal(6, model.GetRenownReward(new Hero(), new Town()));
            File.WriteAllText(settingsFile, "{}");
            Assert.Equal(0, model.GetRenownReward(new Hero(), new Town()));
        }
    }
}
