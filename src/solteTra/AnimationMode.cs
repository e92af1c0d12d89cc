/*
 * Builds frames of output byte values, one byte per output, for a requested number of outputs.
 * Each mode asks the base GetNextFrame for a byte buffer that it keeps between calls, sized to the
 * requested count, and then overwrites it in place. The same array comes back on every call, so
 * the values carry over between frames, and bytes a caller writes into the returned array stay
 * there. The mode subclasses that keep step state advance by one step per call.
 */
namespace solteTra
{
    public abstract class AnimationMode
    {
        private byte[] _Bytes;

        public AnimationMode() { }

        /// <summary>
        /// Creates the buffer on the first call and returns that same instance afterwards,
        /// replacing it only when the requested count changes.
        /// </summary>
        public virtual byte[] GetNextFrame(int NumberOutput)
        {
            // initalize and reinitalize thh bytes, when something changes
            if (_Bytes == null)
            {
                _Bytes = new byte[NumberOutput];
            }
            else
            {
                // On resize, the smaller of the two lengths is copied, e.g. 4 to 6 keeps bytes 0-3
                // and zero-fills 4-5.
                if (_Bytes.Length != NumberOutput)
                {
                    byte[] NewBytes = new byte[NumberOutput];
                    for (int i = 0; i < NewBytes.Length && i < _Bytes.Length; i++)
                    {
                        NewBytes[i] = _Bytes[i];
                    }

                    _Bytes = NewBytes;
                }
            }

            return _Bytes;
        }
    }

    public class AnimationModeAlternate : AnimationMode
    {
        /// <summary>
        /// Starts at 0, so the frames go 0, 255, 0, 255 and so on.
        /// </summary>
        private byte _LastValue;

        public AnimationModeAlternate() { }

        /// <summary>
        /// Get the next frame
        /// </summary>
        public override byte[] GetNextFrame(int NumberOutput)
        {
            byte[] Bytes = base.GetNextFrame(NumberOutput);

            for (int i = 0; i < NumberOutput; i++)
            {
                Bytes[i] = _LastValue;
            }

            if (_LastValue == 255)
            {
                _LastValue = 0;
            }
            else
            {
                _LastValue = 255;
            }

            return Bytes;
        }
    }

    public class AnimationModeRamp : AnimationMode
    {
        private byte _LastValue;

        public AnimationModeRamp() { }

        /// <summary>
        /// Ramp up the DMX values until they are all at 255, then start again
        /// </summary>
        public override byte[] GetNextFrame(int NumberOutput)
        {
            byte[] Bytes = base.GetNextFrame(NumberOutput);

            for (int i = 0; i < NumberOutput; i++)
            {
                Bytes[i] = _LastValue;
            }

            // A cycle is 256 frames, 0 up to 255 in steps of one, then the next frame is 0 again.
            if (_LastValue < 255)
            {
                _LastValue++;
            }
            else
            {
                _LastValue = 0;
            }

            return Bytes;
        }
    }

    public class AnimationModeChase : AnimationMode
    {
        private int _CurrentLocation;

        public AnimationModeChase() { }

        public override byte[] GetNextFrame(int NumberOutput)
        {
            byte[] Bytes = base.GetNextFrame(NumberOutput);

            // Resets the position if the output count has shrunk below it since the last call.
            if (_CurrentLocation >= NumberOutput)
            {
                _CurrentLocation = 0;
            }

            // Turns off the output lit on the previous frame, which still holds 255 because the
            // buffer carries over; with 3 outputs, starting from 0, the lit output goes 1, 2, 0,
            // 1.
            Bytes[_CurrentLocation] = 0;

            if (++_CurrentLocation >= NumberOutput)
            {
                _CurrentLocation = 0;
            }

            Bytes[_CurrentLocation] = 255;

            return Bytes;
        }
    }

    public class AnimationModeAllOn : AnimationMode
    {
        public AnimationModeAllOn() { }

        /// <summary>
        /// Return all HIGH
        /// </summary>
        public override byte[] GetNextFrame(int NumberOutput)
        {
            byte[] Bytes = base.GetNextFrame(NumberOutput);

            for (int i = 0; i < NumberOutput; i++)
            {
                Bytes[i] = 255;
            }

            return Bytes;
        }
    }

    public class AnimationModeAllOff : AnimationMode
    {
        public AnimationModeAllOff() { }

        /// <summary>
        /// Return all Zero
        /// </summary>
        public override byte[] GetNextFrame(int NumberOutput)
        {
            byte[] Bytes = base.GetNextFrame(NumberOutput);

            for (int i = 0; i < NumberOutput; i++)
            {
                Bytes[i] = 0;
            }

            return Bytes;
        }
    }

    /// <summary>
    /// Writes nothing, so callers set values directly in the returned buffer and they persist.
    /// </summary>
    public class AnimationModeManual : AnimationMode
    {
        public AnimationModeManual() { }

        /// <summary>
        /// Return the current bytes unchanged
        /// 
        /// This is used to indicate that we will handle the DMX output manually, and not use an animation
        /// </summary>
        public override byte[] GetNextFrame(int NumberOutput)
        {
            return base.GetNextFrame(NumberOutput);
        }
    }
}
