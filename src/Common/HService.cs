/*
 * Runs TCP endpoints either as a listening server or as a client, and hands out each connection as
 * an HChannel. AcceptChannel and ConnectChannel both open a TcpClient, set one-second timeouts,
 * wrap it in an HChannel and record it in idChannels under the channel's Id. GetChannel and Remove
 * look channels up by that Id, and Dispose closes every recorded channel and then the listener.
 * Update runs the queued actions on whichever thread calls it.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Common
{
    public sealed class HService : AService
    {
        /// <summary>
        /// Only the listening constructor sets this; a null acceptor means the service runs as a
        /// client, and AcceptChannel refuses to run.
        /// </summary>
        private TcpListener acceptor;

        /// <summary>
        /// Holds every channel created by AcceptChannel or ConnectChannel until Remove drops it.
        /// </summary>
        private readonly Dictionary<long, HChannel> idChannels = new Dictionary<long, HChannel>();

        /// <summary>
        /// Update empties this queue.
        /// </summary>
        private readonly EQueue<Action> actions = new EQueue<Action>();

        /// <summary>
        /// Gets the remote endpoint string of each accepted client; a false result rejects that
        /// client.
        /// </summary>
        Func<string, bool> CanConnectFunc = null;

        /// <summary>
        /// 传入本地节点服务
        /// </summary>
        /// <param name="ipEndPoint">本地IP地址:端口</param>
        /// <param name="kCanConnectFunc">传入回调用于验证连接（IP黑名单）</param>
        public HService(IPEndPoint ipEndPoint, Func<string, bool> kCanConnectFunc)
        {
            CanConnectFunc = kCanConnectFunc;
            acceptor = new TcpListener(ipEndPoint);
            // Listening starts during construction, so a bind failure comes out of the
            // constructor.
            acceptor.Start();
        }

        /// <summary>
        /// 作为Client端节点
        /// </summary>
        public HService()
        {
        }

        /// <summary>
        /// 销毁服务
        /// </summary>
        public override void Dispose()
        {
            // Looping over a copy of the keys means a change to idChannels while channels are
            // disposed cannot break the enumeration.
            foreach (long id in idChannels.Keys.ToArray())
            {
                HChannel channel = idChannels[id];
                channel.Dispose();
            }

            // In client mode there is no listener to stop.
            if (this.acceptor == null)
            {
                return;
            }

            acceptor.Stop();
            // Clearing the field makes any later AcceptChannel call throw instead of using a
            // stopped listener.
            acceptor = null;
        }

        /// <summary>
        /// 获得Channl
        /// </summary>
        public override AChannel GetChannel(long id)
        {
            HChannel channel = null;
            // Returns null when the Id is unknown.
            idChannels.TryGetValue(id, out channel);
            return channel;
        }

        /// <summary>
        /// 接受连接（通过回调验证IP）
        /// </summary>
        /// 
        public override async Task<AChannel> AcceptChannel()
        {
            if (this.acceptor == null)
            {
                throw new Exception("service construct must use host and port param");
            }

            // The loop repeats only for rejected clients, so each call returns exactly one
            // accepted channel.
            while (true)
            // 在这等客户端的链接
            {
                TcpClient tcpClient = await acceptor.AcceptTcpClientAsync();

                if (CanConnectFunc != null)
                {
                    if (!CanConnectFunc(tcpClient.Client.RemoteEndPoint.ToString()))
                    {
                        if (tcpClient.Connected == true)
                        {
                        tcpClient.GetStream().Close();
                        }
                        tcpClient.Close();
                        // The rejected socket is closed and the method waits for the next client.
                        continue;
                    }
                }

                // Both timeouts are in milliseconds and apply to blocking sends and receives on
                // this socket.
                tcpClient.SendTimeout = 1000;
                tcpClient.ReceiveTimeout = 1000;

                HChannel channel = new HChannel(tcpClient, this);

                // The indexer overwrites an existing entry with the same Id instead of throwing.
                idChannels[channel.Id] = channel;

                return channel;
            }
        }

        /// <summary>
        /// 连接节点
        /// </summary>
        public override async Task<AChannel> ConnectChannel(IPEndPoint ipEndPoint)
        {
            TcpClient tcpClient = new TcpClient();
            try
            {
                tcpClient.SendTimeout = 1000;
                tcpClient.ReceiveTimeout = 1000;

                // A refused or failed connect throws and goes to the catch block below.
                await tcpClient.ConnectAsync(ipEndPoint.Address, ipEndPoint.Port);

                HChannel channel = new HChannel(tcpClient, ipEndPoint, this);

                idChannels[channel.Id] = channel;

                return channel;
            }
            catch (Exception e)
            {
                // 出现异常关闭连接
                LoggerLib.Error(e.Message.ToString());

                if (tcpClient.Connected == true)
                {
                tcpClient.GetStream().Close();
                }
                tcpClient.Close();

                // Callers must treat null as a failed connection; the error is only logged.
                return null;
            }
        }

        /// <summary>
        /// 移除链接
        /// </summary>
        public override void Remove(long id)
        {
            HChannel channel;
            // An unknown Id or a null entry makes this a no-op.
            if (!idChannels.TryGetValue(id, out channel))
            {
                return;
            }

            if (channel == null)
            {
                return;
            }

            // The entry is removed before the channel is disposed, so a lookup never returns a
            // disposed channel.
            this.idChannels.Remove(id);
            channel.Dispose();
        }

        /// <summary>
        /// 执行队列中的操作
        /// </summary>
        public override void Update()
        {
            // Count is checked again after each action, so actions queued while draining also run
            // in this same call.
            while (this.actions.Count > 0)
            {
                Action action = this.actions.Dequeue();
                action();
            }
        }
    }
}
