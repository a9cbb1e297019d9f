// Does the game's part: installs and loads the module, starts a campaign and asks its models for renown.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.SandBox.GameComponents;
using TaleWorlds.CampaignSystem.SandBox.GameComponents.Map;
using TaleWorlds.Core;
using TaleWorlds.MountAndBlade;

// Lays out the module folder with SubModule.xml, then works from bin/Win64_Shipping_Client, the
// layout the tests also build.
Directory.CreateDirectory("Modules/MoreRenown");
File.Copy(Path.Combine(AppContext.BaseDirectory, "SubModule.xml"), "Modules/MoreRenown/SubModule.xml", true);
Directory.SetCurrentDirectory(Directory.CreateDirectory("bin/Win64_Shipping_Client").FullName);

XElement subModule = XDocument.Load("../../Modules/MoreRenown/SubModule.xml").Descendants("SubModule").First();
string Value(string name) => subModule.Element(name).Attribute("value").Value;
// Loads the DLL named in SubModule.xml from this program's own folder and creates its
// SubModuleClassType; an unknown type name gives null here and fails on the next line.
var module = (MBSubModuleBase)Assembly.LoadFrom(Path.Combine(AppContext.BaseDirectory, Value("DLLName"))).CreateInstance(Value("SubModuleClassType"));
module.OnSubModuleLoad();
var starter = new BasicGameStarter();
module.InitializeGameStarter(new Game { GameType = new Campaign() }, starter);

// args[0] is the battle's renown value and args[1] the contribution share; with a freshly written
// settings file, 50 and 0.5 print 100, and the tournament line prints 12.
Console.WriteLine($"Battle renown gain: {starter.Models.OfType<DefaultBattleRewardModel>().First().CalculateRenownGain(new PartyBase(), float.Parse(args[0]), float.Parse(args[1])).ResultNumber}");
Console.WriteLine($"Tournament renown reward: {starter.Models.OfType<DefaultTournamentModel>().First().GetRenownReward(new Hero(), new Town())}");
