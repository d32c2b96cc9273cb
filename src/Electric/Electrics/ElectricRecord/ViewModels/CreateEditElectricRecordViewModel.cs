/*
 * Holds the fields of one electric reading for the create and edit forms. These are the client and
 * server timestamps, a device number, per-phase voltage, current, temperature and active power,
 * and a single residual current. Each Display name is a key rather than literal text.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Lantavia.Electric.Web.Pages.Electric.Electrics.ElectricRecord.ViewModels
{
    public class CreateEditElectricRecordViewModel
    {
        /// <summary>
        /// This key is the same one the Index page's date filters use, so the form field and the
        /// filter share a label.
        /// </summary>
        [Display(Name = "ElectricRecordClientTime")]
        public DateTime ClientTime { get; set; }

        [Display(Name = "ElectricRecordServerTime")]
        public DateTime ServerTime { get; set; }

        /// <summary>
        /// DeviceNo has no Required attribute, so this model itself lets it be left empty.
        /// </summary>
        [Display(Name = "ElectricRecordDeviceNo")]
        public string DeviceNo { get; set; }

        /// <summary>
        /// None of the measurement properties carries a Range attribute, so this class checks no
        /// bounds and accepts negative values.
        /// </summary>
        [Display(Name = "ElectricRecordVoltageA")]
        public double VoltageA { get; set; }

        [Display(Name = "ElectricRecordVoltageB")]
        public double VoltageB { get; set; }

        [Display(Name = "ElectricRecordVoltageC")]
        public double VoltageC { get; set; }

        [Display(Name = "ElectricRecordCurrentA")]
        public double CurrentA { get; set; }

        [Display(Name = "ElectricRecordCurrentB")]
        public double CurrentB { get; set; }

        [Display(Name = "ElectricRecordCurrentC")]
        public double CurrentC { get; set; }

        [Display(Name = "ElectricRecordTemperatureA")]
        public double TemperatureA { get; set; }

        [Display(Name = "ElectricRecordTemperatureB")]
        public double TemperatureB { get; set; }

        [Display(Name = "ElectricRecordTemperatureC")]
        public double TemperatureC { get; set; }

        /// <summary>
        /// Residual current is one value for the whole reading, not split into A, B and C phases
        /// like the fields around it.
        /// </summary>
        [Display(Name = "ElectricRecordResidualCurrent")]
        public double ResidualCurrent { get; set; }

        [Display(Name = "ElectricRecordActivePowerA")]
        public double ActivePowerA { get; set; }

        [Display(Name = "ElectricRecordActivePowerB")]
        public double ActivePowerB { get; set; }

        [Display(Name = "ElectricRecordActivePowerC")]
        public double ActivePowerC { get; set; }
    }
}
