/*
 * A six-byte device identifier with value equality. Every constructor copies into a fresh six-byte
 * array, and Equals, GetHashCode and ToString all work from those bytes.
 */
using System;
using System.Collections.Generic;

namespace RDM
{
    public class UID
    {
        private Byte[] _Bytes;

        public Byte[] Bytes
        {
            get { return _Bytes; }            
        }
        
        public UID(Byte B1, Byte B2, Byte B3, Byte B4, Byte B5, Byte B6)
        {
            _Bytes = new Byte[6];
            
            _Bytes[0] = B1;
            _Bytes[1] = B2;
            _Bytes[2] = B3;
            _Bytes[3] = B4;
            _Bytes[4] = B5;
            _Bytes[5] = B6;
        }
        
        public UID(List<Byte> Bytes) : 
            this(Bytes.ToArray())
        {
        }
        
        /// <summary>
        /// Shorter input is padded with 0x00 and bytes past the sixth are dropped, so {1,2,3}
        /// becomes 01-02-03-00-00-00.
        /// </summary>
        public UID(Byte[] Bytes)
        {
		_Bytes = new Byte[6];
		
            for(int i = 0; i < 6; i++)
            {
                if (i < Bytes.Length)
                    _Bytes[i] = Bytes[i];
                else
                    _Bytes[i] = 0x00;
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            
            // Requires an exact type match, so an argument of a derived type compares unequal.
            if (obj.GetType() == typeof(UID))
            {
                UID otheruid = (UID)obj;
                for (int i = 0; i < 6; i++)
                {
                    if(otheruid.Bytes[i] != this.Bytes[i])
                        return false;
                }
                return true;
            }
            return false;
        }

	/// <summary>
	/// Shifts left five bits and XORs in each byte, so bytes 01-00-00-00-00-02 give 0x02000002.
	/// Equal UIDs always hash alike.
	/// </summary>
	public override int GetHashCode()
    	{
        	int num = 0;
        	foreach (byte b in _Bytes)
        	{
            		num <<= 5;
            		num ^= b;
        	}
        	return num;
    	}
	
        public override string ToString()
        {
            // Uppercase hex pairs joined by hyphens, such as 0A-1B-00-00-00-01.
            return BitConverter.ToString(_Bytes);
        }
    }
}
