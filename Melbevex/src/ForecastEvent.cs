/*
 * Declares the handler signature for events that carry ForecastEventArgs.
 */
namespace Melbevex
{
    public delegate void ForecastEventDelegate(object sender, ForecastEventArgs _args);
}
