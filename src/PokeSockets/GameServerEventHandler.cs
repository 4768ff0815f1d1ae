/*
 * Type of Socket.gameEventHanlder; Socket.Update calls it with each queued event.
 */
namespace PokeSockets
{
    public delegate void GameServerEventHandler(GameServerEvent e, object data);
}
