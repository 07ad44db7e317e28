/*
 * Event data holding a programmer name string and a connect flag, both assigned by the constructor
 * and afterwards readable or replaceable through the Programmer and Connect properties.
 */
using System;

namespace EvalkitSoftware.Events
{
    class GuiProgrammerChangedEventArgs : EventArgs
    {
        private String mProgrammer;
        public String Programmer
        {
            get { return mProgrammer; }
            set { mProgrammer = value; }
        }

        private Boolean mConnect;
        public Boolean Connect
        {
            get { return mConnect; }
            set { mConnect = value; }
        }

        public GuiProgrammerChangedEventArgs(String Programmer, Boolean Connect)
        {
            mProgrammer = Programmer;
            mConnect = Connect;
        }

    }
}
