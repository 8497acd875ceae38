/*
 * Builds the register map of the PLA404 measurements: each entry pairs a display name, a key, a
 * numeric index, a backslash-separated tree path and a register number. GLOBAL_valueList makes a
 * new list on every call and fills it in a fixed order. Most register numbers come from stepping
 * the class's shared MODBUSREG counter rather than being written out. The counter is set to a
 * fixed value at the start, twice at 40279 and once at 55000, so every call yields the same
 * numbers whatever the counter held before, and it is left at 55020 on return. Inserting, removing
 * or reordering an entry shifts the register of every later entry up to the next reset.
 */
using System.Collections.Generic;



namespace PMS
{
	public static partial class PLA404class
	{
/// <summary>
/// Returns a freshly built list, so callers may change it without affecting later calls. Entries
/// appear in the order added: fixed-address scalars first, then the harmonic tables, then the
/// energy counters.
/// </summary>
static public List<MeasurementValue> GLOBAL_valueList()
{	MODBUSREG=40001;
	List<MeasurementValue> valueList = new List<MeasurementValue>();
	// Only this first entry passes MODBUSREG unchanged. Every later "MODBUSREG += 2" argument is a
	// compound assignment, which adds first and passes the new value, so VOLT_L2 gets 40003,
	// VOLT_L3 40005 and VOLT_L4 40007.
	valueList.Add(new MeasurementValue("Voltage phase 1", "VOLT_L1", 1, "PLA404\\Voltage\\Voltage phases", MODBUSREG));			
	// Third argument is 1 to 4 for per-phase entries and 1 to 3 for the L1-L2, L2-L3 and L3-L1
	// line entries. The 3F sums use 5 and the 4F sums use 6.
	valueList.Add(new MeasurementValue("Voltage phase 2", "VOLT_L2", 2, "PLA404\\Voltage\\Voltage phases",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Voltage phase 3", "VOLT_L3", 3, "PLA404\\Voltage\\Voltage phases",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Voltage phase 4", "VOLT_L4", 4, "PLA404\\Voltage\\Voltage phases",MODBUSREG += 2));	
	// Line voltages continue the same stride: VOLT_L1_L2 40009, VOLT_L2_L3 40011, VOLT_L3_L1
	// 40013.
	valueList.Add(new MeasurementValue("Voltage phase 1-2", "VOLT_L1_L2", 1, "PLA404\\Voltage\\Voltage line",MODBUSREG += 2));	
	valueList.Add(new MeasurementValue("Voltage phase 2-3", "VOLT_L2_L3", 2, "PLA404\\Voltage\\Voltage line",MODBUSREG += 2));	
	valueList.Add(new MeasurementValue("Voltage phase 1-3", "VOLT_L3_L1", 3, "PLA404\\Voltage\\Voltage line",MODBUSREG += 2));
	// A bare step with no entry leaves a register pair unassigned. Here 40015 is skipped, so
	// VOLT_THDU_L1 lands on 40017.
	MODBUSREG+=2;
	valueList.Add(new MeasurementValue("Voltage THDU phase 1", "VOLT_THDU_L1", 1, "PLA404\\Voltage\\THDU",MODBUSREG += 2));			
	valueList.Add(new MeasurementValue("Voltage THDU phase 2", "VOLT_THDU_L2", 2, "PLA404\\Voltage\\THDU",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Voltage THDU phase 3", "VOLT_THDU_L3", 3, "PLA404\\Voltage\\THDU",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Voltage THDU phase 4", "VOLT_THDU_L4", 4, "PLA404\\Voltage\\THDU",MODBUSREG += 2));	
	valueList.Add(new MeasurementValue("Voltage THDU phase L1-L2", "VOLT_THDU_L1_L2", 1, "PLA404\\Voltage\\THDU line",MODBUSREG += 2));	
	valueList.Add(new MeasurementValue("Voltage THDU phase L2-L3", "VOLT_THDU_L2_L3", 2, "PLA404\\Voltage\\THDU line",MODBUSREG += 2));	
	valueList.Add(new MeasurementValue("Voltage THDU phase L3-L1", "VOLT_THDU_L3_L1", 3, "PLA404\\Voltage\\THDU line",MODBUSREG += 2));
	// Skips 40031, so CURR_L1 gets 40033, and the current, THDI, cos fi and power factor groups
	// then run without gaps up to 40063.
	MODBUSREG+=2;	
	valueList.Add(new MeasurementValue("Current phase 1", "CURR_L1", 1, "PLA404\\Current\\Current phases",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Current phase 2", "CURR_L2", 2, "PLA404\\Current\\Current phases",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Current phase 3", "CURR_L3", 3, "PLA404\\Current\\Current phases",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Current phase 4", "CURR_L4", 4, "PLA404\\Current\\Current phases",MODBUSREG += 2));				
	valueList.Add(new MeasurementValue("Current THDI phase 1", "CURR_THDI_L1", 1, "PLA404\\Current\\THDI",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Current THDI phase 2", "CURR_THDI_L2", 2, "PLA404\\Current\\THDI",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Current THDI phase 3", "CURR_THDI_L3", 3, "PLA404\\Current\\THDI",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Current THDI phase 4", "CURR_THDI_L4", 4, "PLA404\\Current\\THDI",MODBUSREG += 2));				
	valueList.Add(new MeasurementValue("Cos fi phase 1", "COS_L1", 1, "PLA404\\Cos fi",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Cos fi phase 2", "COS_L2", 2, "PLA404\\Cos fi",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Cos fi phase 3", "COS_L3", 3, "PLA404\\Cos fi",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Cos fi phase 4", "COS_L4", 4, "PLA404\\Cos fi",MODBUSREG += 2));			
	valueList.Add(new MeasurementValue("Power factor phase 1", "POWER_FACTOR_L1", 1, "PLA404\\Power factor\\Power factor phases",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Power factor phase 2", "POWER_FACTOR_L2", 2, "PLA404\\Power factor\\Power factor phases",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Power factor phase 3", "POWER_FACTOR_L3", 3, "PLA404\\Power factor\\Power factor phases",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Power factor phase 4", "POWER_FACTOR_L4", 4, "PLA404\\Power factor\\Power factor phases",MODBUSREG += 2));
	// POWER_FACTOR_SUM3F gets 40065. The three bare steps after it skip 40067, 40069 and 40071, so
	// each total occupies eight registers, of which only the first is mapped.
	valueList.Add(new MeasurementValue("Power factor 3F sum", "POWER_FACTOR_SUM3F", 5, "PLA404\\Power factor\\Power factor total 3F",MODBUSREG += 2));
	MODBUSREG+=2;
	MODBUSREG+=2;
	MODBUSREG+=2;
	// Same pattern as the 3F sum: POWER_FACTOR_SUM4F gets 40073, and 40075 to 40079 are skipped.
	valueList.Add(new MeasurementValue("Power factor 4F sum", "POWER_FACTOR_SUM4F", 6, "PLA404\\Power factor\\Power factor total 4F",MODBUSREG += 2));
	MODBUSREG+=2;
	MODBUSREG+=2;
	MODBUSREG+=2;
	// FREQUENCY gets 40081, and the following three steps advance the counter to 40087 without
	// mapping anything.
	valueList.Add(new MeasurementValue("Frequency", "FREQUENCY", 1, "PLA404\\Frequency",MODBUSREG += 2));
	MODBUSREG+=2;
	MODBUSREG+=2;
	MODBUSREG+=2;
	// The larger step of 8 jumps from 40087 to 40095 for APPARENT_POWER_L1. Apparent, active and
	// both reactive groups then fill 40095 to 40125 at stride 2.
	valueList.Add(new MeasurementValue("Apparent power phase 1", "APPARENT_POWER_L1", 1, "PLA404\\Power\\Apparent power",MODBUSREG += 8));
	valueList.Add(new MeasurementValue("Apparent power phase 2", "APPARENT_POWER_L2", 2, "PLA404\\Power\\Apparent power",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Apparent power phase 3", "APPARENT_POWER_L3", 3, "PLA404\\Power\\Apparent power",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Apparent power phase 4", "APPARENT_POWER_L4", 4, "PLA404\\Power\\Apparent power",MODBUSREG += 2));	
	valueList.Add(new MeasurementValue("Active power phase 1", "ACTIVE_POWER_L1", 1, "PLA404\\Power\\Active power",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Active power phase 2", "ACTIVE_POWER_L2", 2, "PLA404\\Power\\Active power",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Active power phase 3", "ACTIVE_POWER_L3", 3, "PLA404\\Power\\Active power",MODBUSREG += 2));	
	valueList.Add(new MeasurementValue("Active power phase 4", "ACTIVE_POWER_L4", 4, "PLA404\\Power\\Active power",MODBUSREG += 2));		
	valueList.Add(new MeasurementValue("Reactive power consumption phase 1", "REACT_POWER_CONSUMPT_L1", 1, "PLA404\\Power\\Reactive consumption",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Reactive power consumption phase 2", "REACT_POWER_CONSUMPT_L2", 2, "PLA404\\Power\\Reactive consumption",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Reactive power consumption phase 3", "REACT_POWER_CONSUMPT_L3", 3, "PLA404\\Power\\Reactive consumption",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Reactive power consumption phase 4", "REACT_POWER_CONSUMPT_L4", 4, "PLA404\\Power\\Reactive consumption",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Reactive power supply phase 1", "REACT_POWER_SUPPLY_L1", 1, "PLA404\\Power\\Reactive supply",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Reactive power supply phase 2", "REACT_POWER_SUPPLY_L2", 2, "PLA404\\Power\\Reactive supply",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Reactive power supply phase 3", "REACT_POWER_SUPPLY_L3", 3, "PLA404\\Power\\Reactive supply",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Reactive power supply phase 4", "REACT_POWER_SUPPLY_L4", 4, "PLA404\\Power\\Reactive supply",MODBUSREG += 2));
	// TOTAL_3F_ACTIVE_POWER gets 40127. Each 3F and 4F total is followed by three bare steps, so
	// the totals sit eight apart: 40135, 40143, 40151, then 40159, 40167, 40175 and 40183 for the
	// 4F set.
	valueList.Add(new MeasurementValue("Total 3F active power", "TOTAL_3F_ACTIVE_POWER", 5, "PLA404\\Power\\Total 3F power",MODBUSREG += 2));	
	MODBUSREG+=2;
	MODBUSREG+=2;
	MODBUSREG+=2;	
	valueList.Add(new MeasurementValue("Total 3F apparent power", "TOTAL_3F_APPARENT_POWER", 5, "PLA404\\Power\\Total 3F power",MODBUSREG += 2));
	MODBUSREG+=2;
	MODBUSREG+=2;
	MODBUSREG+=2;	
	valueList.Add(new MeasurementValue("Total 3F reactive power consumption", "TOTAL_3F_REACTIVE_CONSUMPT", 5, "PLA404\\Power\\Total 3F power",MODBUSREG += 2));
	MODBUSREG+=2;
	MODBUSREG+=2;
	MODBUSREG+=2;	
	valueList.Add(new MeasurementValue("Total 3F reactive power supply", "TOTAL_3F_REACTIVE_SUPPLY", 5, "PLA404\\Power\\Total 3F power",MODBUSREG += 2));	
	MODBUSREG+=2;
	MODBUSREG+=2;
	MODBUSREG+=2;	
	valueList.Add(new MeasurementValue("Total 4F active power", "TOTAL_4F_ACTIVE_POWER", 6, "PLA404\\Power\\Total 4F power",MODBUSREG += 2));
	MODBUSREG+=2;
	MODBUSREG+=2;
	MODBUSREG+=2;	
	valueList.Add(new MeasurementValue("Total 4F apparent power", "TOTAL_4F_APPARENT_POWER", 6, "PLA404\\Power\\Total 4F power",MODBUSREG += 2));
	MODBUSREG+=2;
	MODBUSREG+=2;
	MODBUSREG+=2;	
	valueList.Add(new MeasurementValue("Total 4F reactive power consumption", "TOTAL_4F_REACTIVE_CONSUMPT", 6, "PLA404\\Power\\Total 4F power",MODBUSREG += 2));
	MODBUSREG+=2;
	MODBUSREG+=2;
	MODBUSREG+=2;	
	valueList.Add(new MeasurementValue("Total 4F reactive power supply", "TOTAL_4F_REACTIVE_SUPPLY", 6, "PLA404\\Power\\Total 4F power",MODBUSREG += 2));
	MODBUSREG+=2;
	MODBUSREG+=2;
	MODBUSREG+=2;	
	// After the last 4F total the counter stands at 40189, so UNDERDEVIATION_L1 gets 40191. Phase
	// under- and overdeviation fill 40191 to 40205.
	valueList.Add(new MeasurementValue("Underdeviation phase 1", "UNDERDEVIATION_L1", 1, "PLA404\\Deviation\\Underdeviation phases",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Underdeviation phase 2", "UNDERDEVIATION_L2", 2, "PLA404\\Deviation\\Underdeviation phases",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Underdeviation phase 3", "UNDERDEVIATION_L3", 3, "PLA404\\Deviation\\Underdeviation phases",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Underdeviation phase 4", "UNDERDEVIATION_L4", 4, "PLA404\\Deviation\\Underdeviation phases",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Overdeviation phase 1", "OVERDEVIATION_L1", 1, "PLA404\\Deviation\\Overdeviation phases",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Overdeviation phase 2", "OVERDEVIATION_L2", 2, "PLA404\\Deviation\\Overdeviation phases",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Overdeviation phase 3", "OVERDEVIATION_L3", 3, "PLA404\\Deviation\\Overdeviation phases",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Overdeviation phase 4", "OVERDEVIATION_L4", 4, "PLA404\\Deviation\\Overdeviation phases",MODBUSREG += 2));
	// The line underdeviations get 40207, 40209 and 40211. The bare step after them skips 40213 so
	// that OVERDEVIATION_L1_L2 starts at 40215.
	valueList.Add(new MeasurementValue("Underdeviation phase L1-L2", "UNDERDEVIATION_L1_L2", 1, "PLA404\\Deviation\\Underdeviation line",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Underdeviation phase L2-L3", "UNDERDEVIATION_L2_L3", 2, "PLA404\\Deviation\\Underdeviation line",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Underdeviatione phase L3-L1", "UNDERDEVIATION_L3_L1", 3, "PLA404\\Deviation\\Underdeviation line",MODBUSREG += 2));
	MODBUSREG+=2;
	valueList.Add(new MeasurementValue("Overdeviation phase L1-L2", "OVERDEVIATION_L1_L2", 1, "PLA404\\Deviation\\Overdeviation line",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Overdeviation phase L2-L3", "OVERDEVIATION_L2_L3", 2, "PLA404\\Deviation\\Overdeviation line",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Overdeviation phase L3-L1", "OVERDEVIATION_L3_L1", 3, "PLA404\\Deviation\\Overdeviation line",MODBUSREG += 2));
	// Skips 40221, so UNBALANCE_VOLT_L1 gets 40223, and voltage and current unbalance fill 40223
	// to 40237.
	MODBUSREG+=2;
	valueList.Add(new MeasurementValue("Voltage unbalance phase 1", "UNBALANCE_VOLT_L1", 1, "PLA404\\Unbalance\\Unbalance voltage phases",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Voltage unbalance phase 2", "UNBALANCE_VOLT_L2", 2, "PLA404\\Unbalance\\Unbalance voltage phases",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Voltage unbalance phase 3", "UNBALANCE_VOLT_L3", 3, "PLA404\\Unbalance\\Unbalance voltage phases",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Voltage unbalance phase 4", "UNBALANCE_VOLT_L4", 4, "PLA404\\Unbalance\\Unbalance voltage phases",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Current unbalance phase 1", "UNBALANCE_CURR_L1", 1, "PLA404\\Unbalance\\Unbalance current phases",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Current unbalance phase 2", "UNBALANCE_CURR_L2", 2, "PLA404\\Unbalance\\Unbalance current phases",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Current unbalance phase 3", "UNBALANCE_CURR_L3", 3, "PLA404\\Unbalance\\Unbalance current phases",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Current unbalance phase 4", "UNBALANCE_CURR_L4", 4, "PLA404\\Unbalance\\Unbalance current phases",MODBUSREG += 2));
	// The step of 18 jumps from 40237 to 40255 for RIPPLE_CONTROL_L1. Ripple control and both
	// flicker groups then fill 40255 to 40277.
	valueList.Add(new MeasurementValue("Ripple control phase 1", "RIPPLE_CONTROL_L1", 1, "PLA404\\Ripple control",MODBUSREG += 18));
	valueList.Add(new MeasurementValue("Ripple control phase 2", "RIPPLE_CONTROL_L2", 2, "PLA404\\Ripple control",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Ripple control phase 3", "RIPPLE_CONTROL_L3", 3, "PLA404\\Ripple control",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Ripple control phase 4", "RIPPLE_CONTROL_L4", 4, "PLA404\\Ripple control",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Short flicker phase 1", "FLICKER_SHORT_L1", 1, "PLA404\\Flicker\\Short flicker",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Short flicker phase 2", "FLICKER_SHORT_L2", 2, "PLA404\\Flicker\\Short flicker",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Short flicker phase 3", "FLICKER_SHORT_L3", 3, "PLA404\\Flicker\\Short flicker",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Short flicker phase 4", "FLICKER_SHORT_L4", 4, "PLA404\\Flicker\\Short flicker",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Long flicker phase 1", "FLICKER_LONG_L1", 1, "PLA404\\Flicker\\Long flicker",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Long flicker phase 2", "FLICKER_LONG_L2", 2, "PLA404\\Flicker\\Long flicker",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Long flicker phase 3", "FLICKER_LONG_L3", 3, "PLA404\\Flicker\\Long flicker",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Long flicker phase 4", "FLICKER_LONG_L4", 4, "PLA404\\Flicker\\Long flicker",MODBUSREG += 2));
	// The step of 14 moves from 40277 to 40291 for K_FACTOR_L1. K-factor and distortion power run
	// to 40305.
	valueList.Add(new MeasurementValue("K-factor phase 1", "K_FACTOR_L1", 1, "PLA404\\K-Factor",MODBUSREG += 14));
	valueList.Add(new MeasurementValue("K-factor phase 2", "K_FACTOR_L2", 2, "PLA404\\K-Factor",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("K-factor phase 3", "K_FACTOR_L3", 3, "PLA404\\K-Factor",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("K-factor phase 4", "K_FACTOR_L4", 4, "PLA404\\K-Factor",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Distortion power phase 1", "DISTORTION_POWER_L1", 1, "PLA404\\Distortion power phases",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Distortion power phase 2", "DISTORTION_POWER_L2", 2, "PLA404\\Distortion power phases",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Distortion power phase 3", "DISTORTION_POWER_L3", 3, "PLA404\\Distortion power phases",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Distortion power phase 4", "DISTORTION_POWER_L4", 4, "PLA404\\Distortion power phases",MODBUSREG += 2));
	// TEMPERATURE gets 40307. The following step of 6 lands on 40313, so ANGLE_U_L1 gets 40315.
	valueList.Add(new MeasurementValue("Temperature", "TEMPERATURE", 1, "PLA404\\Temperature",MODBUSREG += 2));
	MODBUSREG+=6;
	// Voltage angles take 40315, 40317 and 40319. The bare step after them skips 40321, and the
	// current angles take 40323 to 40327.
	valueList.Add(new MeasurementValue("Angle U1", "ANGLE_U_L1", 1, "PLA404\\Phase angle\\Angle voltage",MODBUSREG += 2));			
	valueList.Add(new MeasurementValue("Angle U2", "ANGLE_U_L2", 2, "PLA404\\Phase angle\\Angle voltage",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Angle U3", "ANGLE_U_L3", 3, "PLA404\\Phase angle\\Angle voltage",MODBUSREG += 2));
	MODBUSREG+=2;
	valueList.Add(new MeasurementValue("Angle I1", "ANGLE_I_L1", 1, "PLA404\\Phase angle\\Angle current",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Angle I2", "ANGLE_I_L2", 2, "PLA404\\Phase angle\\Angle current",MODBUSREG += 2));
	valueList.Add(new MeasurementValue("Angle I3", "ANGLE_I_L3", 3, "PLA404\\Phase angle\\Angle current",MODBUSREG += 2));	
	MODBUSREG+=2;
	// This assignment replaces the 40329 the counter had reached, so the harmonic tables start
	// from a fixed base. Changes to the scalar entries above therefore never move any harmonic
	// register.
	MODBUSREG=40279;	
	// Each of the eight nested loops adds 64 orders times 4 phases, giving 256 entries and 512
	// registers, with the phase index varying fastest. The register of a given order and phase is
	// 40279 + 2*(4*(order-1)+phase): HARM_U1_L1 is 40281, HARM_U1_L4 40287 and HARM_U2_L1 40289.
	for (int i=1; i<65; i++){		
		for (int m=1; m<5; m++){					
			// The @ verbatim path holds single backslashes, the same as the doubled "\\" in the
			// ordinary strings above, so all tree paths share one separator form.
			valueList.Add(new MeasurementValue("Voltage " + i + " harmonic phase " + m, "HARM_U" + i + "_L" + m, m, @"PLA404\Harmonic\Voltage\Harmonic no. "+ i,MODBUSREG += 2));		
		}
	}			
	// Picks up where the voltage harmonics ended, at 40791, so GROUP_HARM_U1_L1 gets 40793 and the
	// block ends at 41303. The group interharmonic block that follows takes 41305 to 41815.
	for (int i=1; i<65; i++){		
		for (int p=1; p<5; p++){					
			valueList.Add(new MeasurementValue("Voltage " + i + " group harmonic phase "+ p, "GROUP_HARM_U" + i + "_L" + p, p, @"PLA404\Group Harmonic\Voltage\Harmonic no. "+ i,MODBUSREG += 2));		
		}
	}	
	for (int i=1; i<65; i++){		
		for (int p=1; p<5; p++){					
			valueList.Add(new MeasurementValue("Voltage " + i + " group interharmonic phase " + p, "GROUP_INTERHARM_U" + i + "_L" + p, p, @"PLA404\Group Inter Harmonic\Voltage\Harmonic no. "+ i,MODBUSREG += 2));		
		}
	}
	// Current harmonics take 41817 to 42327. The two current loops after this one take 42329 to
	// 42839 and 42841 to 43351.
	for (int i=1; i<65; i++){		
		for (int m=1; m<5; m++){					
			valueList.Add(new MeasurementValue("Current " + i + " harmonic phase " + m, "HARM_I" + i + "_L" + m, m, @"PLA404\Harmonic\Current\Harmonic no. "+ i,MODBUSREG += 2));		
		}
	}
	for (int i=1; i<65; i++){		
		for (int p=1; p<5; p++){					
			// Entries here are keyed GROUP_HARM_I and filed under the Group Harmonic current path,
			// and the next loop's are keyed GROUP_INTERHARM_I under the Group Inter Harmonic path.
			// Code that looks entries up by key or path sees these pairings.
			valueList.Add(new MeasurementValue("Current " + i + " inter harmonic phase " + p, "GROUP_HARM_I" + i + "_L" + p, p, @"PLA404\Group Harmonic\Current\Harmonic no. "+ i,MODBUSREG += 2));		
		}
	}
	for (int i=1; i<65; i++){		
		for (int p=1; p<5; p++){					
			valueList.Add(new MeasurementValue("Current " + i + " group harmonic phase " + p, "GROUP_INTERHARM_I" + i + "_L" + p, p, @"PLA404\Group Inter Harmonic\Current\Harmonic no. "+ i,MODBUSREG += 2));		
		}
	}
	// Active power harmonics take 43353 to 43863, and the apparent power loop after this one ends
	// the eight tables at 44375.
	for (int i=1; i<65; i++){		
		for (int m=1; m<5; m++){					
			valueList.Add(new MeasurementValue("Active power " + i + " harmonic phase " + m, "HARM_P" + i + "_L" + m, m, @"PLA404\Harmonic\Active power\Harmonic no. "+ i,MODBUSREG += 2));		
		}
	}
	for (int i=1; i<65; i++){		
		for (int m=1; m<5; m++){					
			valueList.Add(new MeasurementValue("Apparent power " + i + " harmonic phase " + m, "HARM_Q" + i + "_L" + m, m, @"PLA404\Harmonic\Apparent power\Harmonic no. "+ i,MODBUSREG += 2));		
		}
	}		
	MODBUSREG=40279;	
	// Each line-voltage loop adds 64 orders times 3 line pairs, giving 192 entries and 384
	// registers. The register is 40279 + 2*(3*(order-1)+pair), where pair 1, 2 and 3 stand for
	// L1-L2, L2-L3 and L3-L1.
	for (int i=1; i<65; i++){					
			valueList.Add(new MeasurementValue("Voltage " + i + " harmonic phase L1-L2", "HARM_U" + i + "_L1_L2", 1, @"PLA404\Harmonic\Voltage line\Harmonic no. "+ i,MODBUSREG += 2));	
			valueList.Add(new MeasurementValue("Voltage " + i + " harmonic phase L2-L3", "HARM_U" + i + "_L2_L3", 2, @"PLA404\Harmonic\Voltage line\Harmonic no. "+ i,MODBUSREG += 2));		
			valueList.Add(new MeasurementValue("Voltage " + i + " harmonic phase L3-L1", "HARM_U" + i + "_L3_L1", 3, @"PLA404\Harmonic\Voltage line\Harmonic no. "+ i,MODBUSREG += 2));		
	}
	// Continues from 40663, so GROUP_HARM_U1_L1_L2 gets 40665 and the block ends at 41047. The
	// interharmonic line block after it takes 41049 to 41431.
	for (int i=1; i<65; i++){					
			valueList.Add(new MeasurementValue("Voltage " + i + " group harmonic phase L1-L2", "GROUP_HARM_U" + i + "_L1_L2", 1, @"PLA404\Group Harmonic\Voltage line\Harmonic no. "+ i,MODBUSREG += 2));	
			valueList.Add(new MeasurementValue("Voltage " + i + " group harmonic phase L2-L3", "GROUP_HARM_U" + i + "_L2_L3", 2, @"PLA404\Group Harmonic\Voltage line\Harmonic no. "+ i,MODBUSREG += 2));		
			valueList.Add(new MeasurementValue("Voltage " + i + " group harmonic phase L3-L1", "GROUP_HARM_U" + i + "_L3_L1", 3, @"PLA404\Group Harmonic\Voltage line\Harmonic no. "+ i,MODBUSREG += 2));		
	}
	for (int i=1; i<65; i++){					
			valueList.Add(new MeasurementValue("Voltage " + i + " group interharmonic phase L1-L2", "GROUP_INTERHARM_U" + i + "_L1_L2", 1, @"PLA404\Group Inter Harmonic\Voltage line\Harmonic no. "+ i,MODBUSREG += 2));	
			valueList.Add(new MeasurementValue("Voltage " + i + " group interharmonic phase L2-L3", "GROUP_INTERHARM_U" + i + "_L2_L3", 2, @"PLA404\Group Inter Harmonic\Voltage line\Harmonic no. "+ i,MODBUSREG += 2));		
			valueList.Add(new MeasurementValue("Voltage " + i + " group interharmonic phase L3-L1", "GROUP_INTERHARM_U" + i + "_L3_L1", 3, @"PLA404\Group Inter Harmonic\Voltage line\Harmonic no. "+ i,MODBUSREG += 2));		
	}									
	// The energy counters use a fixed base of their own, so nothing above can shift them.
	MODBUSREG = 55000;
		// Passes 55000 without an increment, like the first entry of the list.
		valueList.Add(new MeasurementValue("Active consumption", "ENERGY_ACTIVE_CONSUMPT", 5, "PLA404\\Energy", MODBUSREG));
		// Energy registers step by 4 rather than 2, so the six counters sit at 55000, 55004,
		// 55008, 55012, 55016 and 55020. All of them use index 5.
		valueList.Add(new MeasurementValue("Reactive inductive consumption", "ENERGY_REACTIVE_CONSUMPT_L", 5, "PLA404\\Energy",MODBUSREG += 4));
		valueList.Add(new MeasurementValue("Reactive capacity consumption", "ENERGY_REACTIVE_CONSUMPT_C", 5, "PLA404\\Energy",MODBUSREG += 4));
		valueList.Add(new MeasurementValue("Active distribution", "ENERGY_ACTIVE_SUPPLY", 5, "PLA404\\Energy",MODBUSREG += 4));
		valueList.Add(new MeasurementValue("Reactive inductive distribution", "ENERGY_REACTIVE_SUPPLY_L", 5, "PLA404\\Energy",MODBUSREG += 4));
		valueList.Add(new MeasurementValue("Reactive capacity distribution", "ENERGY_REACTIVE_SUPPLY_C", 5, "PLA404\\Energy",MODBUSREG += 4));
				
	// The counter now holds 55020, the register of ENERGY_REACTIVE_SUPPLY_C.
	return valueList;
}

}}
