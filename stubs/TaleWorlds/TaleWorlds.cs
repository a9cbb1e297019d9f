// A plain stand-in for the game's TaleWorlds assemblies: only what src/, the example and the tests call.
using System;
using System.Collections.Generic;

namespace TaleWorlds.Core
{
    public class GameType
    {
    }

    public class Game
    {
        public GameType GameType { get; set; }
    }

    public class GameModel
    {
    }

    public interface IGameStarter
    {
        void AddModel(GameModel model);
    }

    public class BasicGameStarter : IGameStarter
    {
        public List<GameModel> Models { get; } = new List<GameModel>();

        public void AddModel(GameModel model)
        {
            Models.Add(model);
        }
    }
}

namespace TaleWorlds.MountAndBlade
{
    public abstract class MBSubModuleBase
    {
        protected internal virtual void OnSubModuleLoad()
        {
        }

        protected internal virtual void InitializeGameStarter(Core.Game game, Core.IGameStarter starterObject)
        {
        }
    }
}

namespace TaleWorlds.Localization
{
    public class TextObject
    {
    }
}

namespace TaleWorlds.CampaignSystem
{
    public class Campaign : Core.GameType
    {
    }

    public class PartyBase
    {
    }

    public class Hero
    {
    }

    public class Town
    {
    }

    /// <summary>
    /// base * (1 + sum of factors), then bounded by the limits that were set.
    /// </summary>
    public struct ExplainedNumber
    {
        private readonly float baseNumber;
        private float factors;
        private float? min;
        private float? max;

        public ExplainedNumber(float baseNumber) : this()
        {
            this.baseNumber = baseNumber;
        }

        public float ResultNumber => Math.Min(Math.Max(baseNumber * (1f + factors), min ?? float.MinValue), max ?? float.MaxValue);

        public void LimitMin(float value)
        {
            min = value;
        }

        public void LimitMax(float value)
        {
            max = value;
        }

        public void AddFactor(float value, Localization.TextObject description)
        {
            // The description is dropped in this stub, while the game's ExplainedNumber can keep
            // it as an explanation line.
            factors += value;
        }
    }
}

namespace TaleWorlds.CampaignSystem.SandBox.GameComponents.Map
{
    public class DefaultBattleRewardModel : Core.GameModel
    {
        public virtual ExplainedNumber CalculateRenownGain(PartyBase party, float renownValueOfBattle, float contributionShare)
        {
            return new ExplainedNumber(renownValueOfBattle * contributionShare);
        }
    }
}

namespace TaleWorlds.CampaignSystem.SandBox.GameComponents
{
    public class DefaultTournamentModel : Core.GameModel
    {
        public virtual int GetRenownReward(Hero winner, Town town)
        {
            return 3;
        }
    }
}
