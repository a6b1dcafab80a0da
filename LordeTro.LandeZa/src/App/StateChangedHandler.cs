/*
 * Defines the method signature for handlers that receive a sender and StateChangedArgs.
 */
namespace App {
    internal delegate void StateChangedHandler(object sender, StateChangedArgs e);
}
