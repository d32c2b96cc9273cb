/*
 * Holds one electrical reading for a create or edit form: two timestamps, a device string,
 * voltage, current and temperature for each of phases A, B and C, and one residual current value,
 * each labelled through a Display name.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Lantavia.Electric.Web.Pages.Electrics.ElectricCurrentData.ViewModels
{
    public class CreateEditElectricCurrentDataViewModel
    {       
        /// <summary>
        /// The two times are separate properties with no link between them in this class.
        /// </summary>
        [Display(Name = "ElectricCurrentDataClientTime")]
        public DateTime ClientTime { get; set; }
        
        [Display(Name = "ElectricCurrentDataServerTime")]
        public DateTime ServerTime { get; set; }
        
        /// <summary>
        /// This is the only reference-type field, so it is the only one that can be null.
        /// </summary>
        [Display(Name = "ElectricCurrentDataDeviceNo")]
        public string DeviceNo { get; set; }
        
        /// <summary>
        /// Voltage, current and temperature each come as an A, B and C triple.
        /// </summary>
        [Display(Name = "ElectricCurrentDataVoltageA")]
        public double VoltageA { get; set; }
        
        [Display(Name = "ElectricCurrentDataVoltageB")]
        public double VoltageB { get; set; }
        
        [Display(Name = "ElectricCurrentDataVoltageC")]
        public double VoltageC { get; set; }
        
        [Display(Name = "ElectricCurrentDataCurrentA")]
        public double CurrentA { get; set; }
        
        [Display(Name = "ElectricCurrentDataCurrentB")]
        public double CurrentB { get; set; }
        
        [Display(Name = "ElectricCurrentDataCurrentC")]
        public double CurrentC { get; set; }
        
        [Display(Name = "ElectricCurrentDataTemperatureA")]
        public double TemperatureA { get; set; }
        
        [Display(Name = "ElectricCurrentDataTemperatureB")]
        public double TemperatureB { get; set; }
        
        [Display(Name = "ElectricCurrentDataTemperatureC")]
        public double TemperatureC { get; set; }
        
        /// <summary>
        /// Residual current is a single value, not split by phase.
        /// </summary>
        [Display(Name = "ElectricCurrentDataResidualCurrent")]
        public double ResidualCurrent { get; set; }
    }
}
