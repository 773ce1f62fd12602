/*
 * Holds one grease gun's id, name, display order, amount of grease per half stroke, and whether it
 * is a default or user-created entry. It also turns these values into a localized one-line
 * description. Both constructors mark the gun as user-created, so a default gun must have
 * GreaseGunStatus set afterwards.
 */
using System;
using System.Text;
using System.Resources;
using System.Reflection;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Measurement;

namespace UltraWave_Suite.GreaseGun
{
    public class GreaseGun
    {
        #region Enums
        public enum GreaseGunStatusEnum
        {
            gsUser,
            gsDefault
        }
        #endregion

        #region Private Members
        private int? _greaseGunID;
        private string _greaseGunName = string.Empty;
        private int? _greaseGunOrder;
        private double? _amountGreaseHalfStroke;

        //Default or User created.
        private GreaseGunStatusEnum _greaseGunStatus;
        #endregion

        #region Constructor/Destructor
        public GreaseGun()
        {
            _greaseGunStatus = GreaseGunStatusEnum.gsUser;
        }

        public GreaseGun(int? greaseGunId, string greaseGunName, int? greaseGunOrder, double? amountOfGreaseHalfStroke)
        {
            _greaseGunID = greaseGunId;
            _greaseGunName = greaseGunName;
            _greaseGunOrder = greaseGunOrder;
            _amountGreaseHalfStroke = amountOfGreaseHalfStroke;
            _greaseGunStatus = GreaseGunStatusEnum.gsUser;
        }
        #endregion

        #region Properties
        public int? GreaseGunID
        {
            get { return _greaseGunID; }
            set { _greaseGunID = value; }
        }

        public string GreaseGunName
        {
            get { return _greaseGunName; }
            set { _greaseGunName = value; }
        }

        public int? GreaseGunOrder
        {
            get { return _greaseGunOrder; }
            set { _greaseGunOrder = value; }
        }

        public double? AmountOfGreaseHalfStroke
        {
            get
            {
                return _amountGreaseHalfStroke;
            }
            set
            {
                _amountGreaseHalfStroke = value;
            }
        }
        
        public GreaseGunStatusEnum GreaseGunStatus
        {
            get { return _greaseGunStatus; }
            set { _greaseGunStatus = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Builds the text from two resources in UltraWave_Suite.Node.NodeStrings for
        /// BLShared.CurrentUICulture: the z_GreaseGun label, then the name, then String102
        /// formatted with the converted half-stroke amount and the grease unit from
        /// SensorBusinessLogic. A null amount is converted as 0, a new ResourceManager is created
        /// on each call, and the result ends with a newline.
        /// </summary>
        public override string ToString()
        {
            ResourceManager rm = new ResourceManager("UltraWave_Suite.Node.NodeStrings", Assembly.GetExecutingAssembly());

            string _greaseString = string.Format(rm.GetString("String102", BLShared.CurrentUICulture),
                                                 MeasurementBusinessLogic.ConvertGreaseValueStr(
                                                                     Convert.ToDouble(_amountGreaseHalfStroke), false),
                                                 UltraWave_Suite.Sensor.SensorBusinessLogic.GreaseMeasureUnit());


            return string.Format("{0}: {1}. {2}\n", rm.GetString("z_GreaseGun", BLShared.CurrentUICulture), _greaseGunName, _greaseString);
        }
        #endregion
    }
}
