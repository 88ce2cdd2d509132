/*
 * Groups a business's employee state: employee type to sim id pairs, daily wages, uniforms split
 * into male and female lists, and payroll records. The nested classes are the element types of the
 * outer repeated fields, and each numbers its own fields from 1, independently of the outer
 * message. Uniform entries wrap a MannequinSimData, so outfit details are carried by that
 * persistence type rather than here.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Persistence.SimObjectAttributes;

namespace DRASANEX.Sims4.Network.Business
{
	public class EmployeeBusinessData : ProtoMessageBaseReduce<EmployeeBusinessData>
	{
		/// <summary>
		/// Pairs an employee type id with an employee sim id, both fixed 64-bit values.
		/// </summary>
		public class EmployeeBusinessDataEmployeeData : ProtoMessageBaseReduce<EmployeeBusinessData.EmployeeBusinessDataEmployeeData>
		{
			[ProtoMember(1, ValueTypes.Fixed64)]
			[DefaultValue(0)]
			public ulong EmployeeType { get; set; }

			[ProtoMember(2, ValueTypes.Fixed64)]
			[DefaultValue(0)]
			public ulong EmployeeId { get; set; }
		}

		public class BusinessUniformData : ProtoMessageBaseReduce<EmployeeBusinessData.BusinessUniformData>
		{
			[ProtoMember(1, ValueTypes.Fixed64)]
			[DefaultValue(0)]
			public ulong EmployeeType { get; set; }

			[ProtoMember(2, ValueTypes.Message)]
			[DefaultValue(null)]
			public MannequinSimData EmployeeUniformData { get; set; }
		}

		/// <summary>
		/// One sim's payroll record: a clock-in time sent as a varint, plus entries giving hours
		/// worked per career level.
		/// </summary>
		public class BusinessDataPayroll : ProtoMessageBaseReduce<EmployeeBusinessData.BusinessDataPayroll>
		{
			public class BusinessDataPayrollEntry : ProtoMessageBaseReduce<EmployeeBusinessData.BusinessDataPayroll.BusinessDataPayrollEntry>
			{
				[ProtoMember(1, ValueTypes.Fixed64)]
				[DefaultValue(0)]
				public ulong CareerLevelGuid { get; set; }

				/// <summary>
				/// A float allows fractional hours, for example 1.5 for ninety minutes.
				/// </summary>
				[ProtoMember(2, ValueTypes.Float)]
				[DefaultValue(0)]
				public float HoursWorked { get; set; }
			}

			[ProtoMember(1, ValueTypes.Fixed64)]
			[DefaultValue(0)]
			public ulong SimId { get; set; }

			[ProtoMember(2, ValueTypes.UInt64)]
			[DefaultValue(0)]
			public ulong ClockInTime { get; set; }

			[ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
			public EmployeeBusinessData.BusinessDataPayroll.BusinessDataPayrollEntry[] PayrollData { get; set; }
		}

		[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public EmployeeBusinessData.EmployeeBusinessDataEmployeeData[] EmployeeData { get; set; }

		[ProtoMember(2, ValueTypes.Int32)]
		[DefaultValue(0)]
		public int DailyEmployeeWages { get; set; }

		/// <summary>
		/// Male and female uniforms share one element type but use separate field numbers 3 and 4,
		/// so swapping those numbers would swap the two lists on read.
		/// </summary>
		[ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public EmployeeBusinessData.BusinessUniformData[] EmployeeUniformsMale { get; set; }

		[ProtoMember(4, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public EmployeeBusinessData.BusinessUniformData[] EmployeeUniformsFemale { get; set; }

		[ProtoMember(5, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public EmployeeBusinessData.BusinessDataPayroll[] EmployeePayroll { get; set; }
	}
}
