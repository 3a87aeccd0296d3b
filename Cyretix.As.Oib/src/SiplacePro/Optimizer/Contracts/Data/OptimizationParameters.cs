/*
 * Carries the settings passed to the optimizer as one data contract, with defaults set for objects
 * built with new, and prints every setting in ToString for logging. The nullable flags mean the
 * optimizer's own default applies when they are left null. WarningsAsErrors keeps its values in a
 * private list and hands out copies as arrays. Members without an Order are serialized first,
 * sorted by name, and the Order 1 to 4 groups follow in ascending order, each also sorted by name:
 * the Order 2 group, for example, is written as AllPlacementsAtFirstStopper,
 * PerformanceSettingCreateTimeStamp, UseJobNameForResultSetup.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
	[DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class OptimizationParameters
	{
		[DataMember]
		public bool MaxRestartsLimit { get; set; }

		/// <summary>
		/// 600000 as ten minutes means the runtime is in milliseconds. Like every initializer here,
		/// this default applies only to instances created with new. The data contract serializer
		/// builds objects without running initializers, so a message that lacks this element yields
		/// 0.
		/// </summary>
		[DataMember]
		public long MaxRuntime { get; set; } = 600000; // default 10 minutes

		[DataMember]
		public long MaxRestarts { get; set; } = 5;

		[DataMember]
		public bool OptimizeTables { get; set; } = true;

		[DataMember]
		public bool MTCIdenticalTowers { get; set; }

		/// <summary>
		/// BestPerformance is the starting strategy only for new instances. A deserialized one
		/// without this element gets the enum's zero value instead.
		/// </summary>
		[DataMember]
		public MTCFillStrategyMode TowerFillUpStrategy { get; set; } = MTCFillStrategyMode.BestPerformance;

		[DataMember]
		public bool FillWPC100Percent { get; set; }

		[DataMember]
		public bool IdenticalNozzleSetups { get; set; }

		[DataMember]
		public bool OptimizeNozzleChanger { get; set; } = true;

		[DataMember]
		public bool OptimizeHeadSteps { get; set; } = true;

		[DataMember]
		public MsgLevel OptMsgLevel { get; set; } = MsgLevel.ERR_WARNING_MSGS;

		[DataMember]
		public bool DontChangeCompLoc { get; set; }

		[DataMember]
		public bool DontChangeCompLocModifyFeeder { get; set; }

		[DataMember]
		public bool SupportPlacementLevels { get; set; } = true;

		[DataMember]
		public long CompMaxSetupCount { get; set; } = 999;

		[DataMember]
		public int ClusterSetupFillLevel { get; set; } = 100;

		[DataMember]
		public bool AssignPlacementPosFromHeadschedule { get; set; }

		[DataMember]
		public bool KeepPlacementSequence { get; set; }

		/// <summary>
		/// Has no initializer, so it starts at whichever LogLevel member has the value 0.
		/// </summary>
		[DataMember]
		public LogLevel OptLogLevel { get; set; }

		[DataMember]
		public bool SaveResults { get; set; } = true;

		/// <summary>
		/// if "null" -> use optimizer defaults
		/// </summary>
		[DataMember(Order = 2)]
		public bool? UseJobNameForResultSetup;

		[DataMember]
		public string LogFileName { get; set; } = @"SiemensOptData.SPOT";

		[DataMember]
		public bool IgnoreFixedFlags { get; set; }

		[DataMember]
		public bool NoAdditionalSetupComps { get; set; }

		/// <summary>
		/// Order 1 places this after every unordered member and before the Order 2 group. The
		/// serializer reads elements only in that sequence, so changing an Order value changes what
		/// a peer that uses the old sequence can read.
		/// </summary>
		[DataMember(Order = 1)]
		public bool AddCppPrecedences { get; set; }

		/// <summary>
		/// if "null" -> use optimizer defaults
		/// </summary>
		[DataMember(Order = 2)]
		public bool? AllPlacementsAtFirstStopper { get; set; }

		[DataMember]
		public bool PerformanceSettingLevel2Fast { get; set; }

		/// <summary>
		/// if "null" -> use optimizer defaults
		/// </summary>
		[DataMember(Order = 2)]
		public bool? PerformanceSettingCreateTimeStamp { get; set; }

		/// <summary>
		/// if "null" -> use optimizer defaults
		/// </summary>
		[DataMember(Order = 3)]
		public bool? BalanceLBOStepping { get; set; }

		/// <summary>
		/// Exposed as an array for serialization, while the values live in _listWarningsAsErrors.
		/// Both accessors copy, so neither the returned array nor the array passed in stays linked
		/// to the stored list.
		/// </summary>
		[DataMember]
		public int[] WarningsAsErrors
		{
			// The null check covers deserialized instances, where the field initializer has not
			// run and the list stays null until the setter is called. In that case an empty array
			// is returned instead of null.
			get { return _listWarningsAsErrors?.ToArray() ?? new int[0]; }
			// A null value throws here, because the List constructor rejects a null collection.
			set { _listWarningsAsErrors = new List<int> (value); }
		}
		private List<int> _listWarningsAsErrors = new List<int> ();

		/// <summary>
		/// if "null" -> use optimizer defaults
		/// </summary>
		[DataMember(Order = 4)]
		public ushort? MaxTableFillLevel { get; set; }

		/// <summary>
		/// if "null" -> use optimizer defaults
		/// </summary>
		[DataMember(Order = 4)]
		public bool? CompletePanelsSeparately { get; set; }

		/// <summary>
		/// if "null" -> use optimizer defaults
		/// </summary>
		[DataMember(Order = 4)]
		public bool? AddAllPrecedences { get; set; }

		/// <summary>
		/// if "null" -> use optimizer defaults
		/// </summary>
		[DataMember(Order = 4)]
		public bool? TryAssignPlacementPosFromHeadschedule { get; set; }

		/// <summary>
		/// if "null" -> use optimizer defaults
		/// </summary>
		[DataMember(Order = 4)]
		public bool? PlacementLevelBinding { get; set; }

		/// <summary>
		/// Appends every setting, not in declaration order, as comma-separated name and value
		/// pairs. If any append throws, the catch keeps the text gathered so far and returns it.
		/// </summary>
		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();

			try
			{
				stringBuilder.AppendFormatSafe("MaxRestartsLimit: {0}", this.MaxRestartsLimit);
				stringBuilder.AppendFormatSafe(", MaxRuntime: {0}", this.MaxRuntime);
				stringBuilder.AppendFormatSafe(", MaxRestarts: {0}", this.MaxRestarts);
				stringBuilder.AppendFormatSafe(", OptimizeTables: {0}", this.OptimizeTables);
				stringBuilder.AppendFormatSafe(", MTCIdenticalTowers: {0}", this.MTCIdenticalTowers);
				stringBuilder.AppendFormatSafe(", FillWPC100Percent: {0}", this.FillWPC100Percent);
				stringBuilder.AppendFormatSafe(", TowerFillUpStrategy: {0}", this.TowerFillUpStrategy);
				stringBuilder.AppendFormatSafe(", IdenticalNozzleSetups: {0}", this.IdenticalNozzleSetups);
				stringBuilder.AppendFormatSafe(", OptimizeNozzleChanger: {0}", this.OptimizeNozzleChanger);
				stringBuilder.AppendFormatSafe(", OptimizeHeadSteps: {0}", this.OptimizeHeadSteps);
				stringBuilder.AppendFormatSafe(", OptMsgLevel: {0}", this.OptMsgLevel);
				stringBuilder.AppendFormatSafe(", SupportPlacementLevels: {0}", this.SupportPlacementLevels);
				stringBuilder.AppendFormatSafe(", CompMaxSetupCount: {0}", this.CompMaxSetupCount);
				stringBuilder.AppendFormatSafe(", DontChangeCompLoc: {0}", this.DontChangeCompLoc);
				stringBuilder.AppendFormatSafe(", DontChangeCompLocModifyFeeder: {0}", this.DontChangeCompLocModifyFeeder);
				stringBuilder.AppendFormatSafe(", ClusterSetupFillLevel: {0}", this.ClusterSetupFillLevel);
				stringBuilder.AppendFormatSafe(", AssignPlacementPosFromHeadschedule: {0}", this.AssignPlacementPosFromHeadschedule);
				stringBuilder.AppendFormatSafe(", KeepPlacementSequence: {0}", this.KeepPlacementSequence);
				stringBuilder.AppendFormatSafe(", OptLogLevel: {0}", this.OptLogLevel);
				stringBuilder.AppendFormatSafe(", SaveResults: {0}", this.SaveResults);
				stringBuilder.AppendFormatSafe(", LogFileName: {0}", this.LogFileName);
				stringBuilder.AppendFormatSafe(", IgnoreFixedFlags: {0}", this.IgnoreFixedFlags);
				stringBuilder.AppendFormatSafe(", NoAdditionalSetupComps: {0}", this.NoAdditionalSetupComps);
				stringBuilder.AppendFormatSafe(", PerformanceSettingLevel2Fast: {0}", this.PerformanceSettingLevel2Fast);
				stringBuilder.AppendFormatSafe(", AddCppPrecedences: {0}", this.AddCppPrecedences);
				stringBuilder.AppendFormatSafe(", AllPlacementsAtFirstStopper: {0}", this.AllPlacementsAtFirstStopper);
				stringBuilder.AppendFormatSafe(", PerformanceSettingCreateTimeStamp: {0}", this.PerformanceSettingCreateTimeStamp);
				stringBuilder.AppendFormatSafe(", UseJobNameForResultSetup: {0}", this.UseJobNameForResultSetup);
				stringBuilder.AppendFormatSafe(", BalanceLBOStepping: {0}", this.BalanceLBOStepping);
				stringBuilder.AppendFormatSafe(", TryAssignPlacementPosFromHeadschedule: {0}", this.TryAssignPlacementPosFromHeadschedule);
				stringBuilder.AppendFormatSafe(", CompletePanelsSeparately: {0}", this.CompletePanelsSeparately);
				stringBuilder.AppendFormatSafe(", PlacementLevelBinding: {0}", this.PlacementLevelBinding);
				stringBuilder.AppendFormatSafe(", AddAllPrecedences: {0}", this.AddAllPrecedences);
				stringBuilder.AppendFormatSafe(", MaxTableFillLevel: {0}", this.MaxTableFillLevel);
				// The getter never returns null, so Log always receives an array, which is empty
				// when no codes are set.
				stringBuilder.AppendFormatSafe(", WarningsAsErrors: {0}", this.WarningsAsErrors.Log());
			}
			catch
			{
			}

			return stringBuilder.ToString();
		}
	}
}
