/*
 * Holds one device's UID and its latest parameter data. Updates through UpdateParameters keep at
 * most one entry per concrete parameter-data type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace RDM
{
	public class RDMDevice
	{
		private UID _UID;
		private List<IParameterData> _Parameters;
		
		public UID UID
		{
		    get { return _UID; }
		}
		
		public ReadOnlyCollection<IParameterData> Parameters
		{
		    get { return _Parameters.AsReadOnly(); }
		}
		
		public RDMDevice(UID UIDIn)
		{
		    _UID = UIDIn;
		    _Parameters = new List<IParameterData>();
		}
		
		/// <summary>
		/// Replaces every stored entry with the same runtime type, or appends when none matches.
		/// Two DeviceInfoParameterData updates leave Count at 1, holding the newer one.
		/// </summary>
		public void UpdateParameters(IParameterData Parameter)
		{
		    Boolean bAdded = false;
		    for(int i = 0; i < _Parameters.Count; i++)
		    {
		        if(_Parameters[i].GetType() == Parameter.GetType())
		        {
		            bAdded = true;
		            _Parameters[i] = Parameter;
		        }
		    }
		    
		    if(!bAdded)
		    {
		        _Parameters.Add(Parameter);
		    }
		}
		
		public override string ToString()
		{
			return "RDM Device: " + this.UID.ToString() + " (" + _Parameters.Count + ")";
		}
	}
}
