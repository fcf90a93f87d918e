/*
 * Declares the handler signature for events that carry GpsEventArgs.
 */
namespace Melbevex
{
    public delegate void GpsEventDelegate(object sender, GpsEventArgs _args);
}
