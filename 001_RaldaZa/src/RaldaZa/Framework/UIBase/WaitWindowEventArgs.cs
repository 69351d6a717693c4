/*
 * Carries the data passed to a WaitWindow worker: the owning WaitWindow, which exposes Message and
 * Cancel, the argument list, and a writable Result slot for the worker's outcome.
 */
using System;
using System.Collections.Generic;

namespace RaldaZa.Framework.UIBase
{
    public class WaitWindowEventArgs : EventArgs
    {
        #region Member Data

        private WaitWindow window;

        private List<Object> arguments;

        private Object result;

        #endregion Member Data

        


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WaitWindowEventArgs(WaitWindow GUI, List<Object> args)
        {

            this.window = GUI;

            // The list is stored by reference, not copied, so changes made through Arguments
            // affect the caller's list.
            this.arguments = args;

        
        }

        #region Properties

        public WaitWindow Window
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {

                return this.window;
            
            }
        }

        public List<Object> Arguments
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {

                return this.arguments;
            
            }
        }

        public Object Result
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {

                return this.result;

            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Accepts any object, including null; if the worker never sets Result, it stays
                // null.
                this.result = value;
            
            }
        }

        #endregion Properties
    }
}
