/*
 * Event data that carries one settable IBinder.
 */
using System;
using Android.OS;

namespace TordeRix.Android.Services
{
    public class ServiceConnectedEventArgs : EventArgs
    {
        public IBinder Binder
        {
            get;
            set;
        }
    }
}
