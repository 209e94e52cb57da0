/*
 * Abstract transport service that looks up, accepts, connects and removes channels by id, runs
 * queued work in Update, and releases everything on Dispose.
 */
using System;
using System.Net;
using System.Threading.Tasks;

namespace Common
{
    public abstract class AService : IDisposable
    {
        public abstract AChannel GetChannel(long id);

        public abstract Task<AChannel> AcceptChannel();

        public abstract Task<AChannel> ConnectChannel(IPEndPoint ipEndPoint);

        public abstract void Remove(long channelId);

        public abstract void Update();

        public abstract void Dispose();
    }
}
