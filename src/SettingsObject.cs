/*
 * Holds the two whole-number renown multipliers that Settings writes to and reads from the JSON
 * file.
 */
using System;

namespace MoreRenown
{
    [Serializable]
    public class SettingsObject
    {
        public int BattleMultiplier { get; set; }

        public int TournamentMultiplier { get; set; }

        public SettingsObject(int battleMultiplier, int tournamentMultiplier)
        {
            this.BattleMultiplier = battleMultiplier;
            this.TournamentMultiplier = tournamentMultiplier;
        }
    }
}
