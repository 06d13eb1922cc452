/*
 * Calls a WCF service over a named pipe, using a new short-lived channel for each call. All calls
 * share one lazily built channel factory, configured with very large size and time limits. Each
 * CallService opens a channel, runs the handler and closes the channel in finally. Any failure
 * aborts and discards the factory, so the next call rebuilds it, and then passes the exception to
 * OnAbort, which the concrete proxy forwards to its resolver.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml;
using GARRALIN.DataInsight.Database.Edx.Contracts;

namespace Browser.Infrastructure
{
    public abstract class EdxServiceProxy<T>
    {
        /// <summary>
        /// This value is passed to ChannelFactory as the remote address, so it must be a full
        /// endpoint URI such as the net.pipe address supplied by the subclass.
        /// </summary>
        readonly string _endpointName;

        protected EdxServiceProxy(string endpointName)
        {
            if (endpointName == null)
                throw new ArgumentNullException("endpointName");
            _endpointName = endpointName;
        }

        /// <summary>
        /// Null until first use and again after Abort; the getter rebuilds it on demand.
        /// </summary>
        ChannelFactory<T> _channelFactory;
        ChannelFactory<T> ChannelFactory
        {
            get
            {
                if (_channelFactory == null)
                {
                    _channelFactory = new ChannelFactory<T>(new NetNamedPipeBinding
                    {
                        MaxReceivedMessageSize = Int32.MaxValue,
                        SendTimeout = TimeSpan.FromMinutes(30),
                        ReceiveTimeout = TimeSpan.MaxValue,
                        CloseTimeout = TimeSpan.FromMinutes(30),
                        MaxBufferSize = Int32.MaxValue,
                        MaxBufferPoolSize = 20000000,
                        ReaderQuotas = new XmlDictionaryReaderQuotas()
                               {
                                   MaxArrayLength = 200000000,
                                   MaxBytesPerRead = 20000000,
                                   MaxDepth = 20000000,
                                   MaxNameTableCharCount = 20000000,
                                   MaxStringContentLength = 20000000
                               }
                    }, _endpointName);

                    // Raises the object-graph item limit on every operation of the contract so
                    // large result sets are not rejected during serialization.
                    foreach (System.ServiceModel.Description.OperationDescription op in _channelFactory.Endpoint.Contract.Operations)
                    {
                        System.ServiceModel.Description.DataContractSerializerOperationBehavior dataContractBehavior =
                            op.Behaviors.Find<System.ServiceModel.Description.DataContractSerializerOperationBehavior>();
                        if (dataContractBehavior != null)
                        {
                            dataContractBehavior.MaxItemsInObjectGraph = Int32.MaxValue;
                        }
                    }
                }
                return _channelFactory;
            }
        }
         #region [ Abort ]

        protected T CreateServiceChannel()
        {
            try
            {
                T svc = ChannelFactory.CreateChannel();
                ((IContextChannel)svc).OperationTimeout = TimeSpan.MaxValue;
                return svc;
            }
            catch (Exception ex)
            {
                // A failed channel creation discards the factory and notifies OnAbort; the caller
                // then receives null, because the contract type is an interface.
                Abort(ex);
                return default(T);
            }
        }

        /// <summary>
        ///     Отбрасывает канал и пересоздает его.
        /// </summary>
        /// <param name="ex">Исключение породившее сброс канала.</param>
        protected void Abort(Exception ex)
        {
            // When there is no factory to discard, OnAbort is skipped, so an exception is reported
            // only when a live factory was dropped.
            if (_channelFactory == null)
            {
                return;
            }
            
            _channelFactory.Abort();
            _channelFactory = null;
            OnAbort(ex);
        }

        /// <summary>
        /// Receives the exception after the factory has been dropped; any exception thrown here
        /// escapes CallService to its caller.
        /// </summary>
        protected abstract void OnAbort(Exception ex);

        #endregion

        #region [ Service Calls]

        /// <summary>
        ///     Вызывает отдельный метод сервиса.
        /// </summary>
        /// <typeparam name="Response">Тип ответа сервиса.</typeparam>
        /// <param name="invokeHandler">Обработчик вызова метода сервиса.</param>
        protected Response CallService<Response>(Func<T, Response> invokeHandler)
        {
            ICommunicationObject client = null;
            try
            {
                T svc = CreateServiceChannel();
                client = svc as ICommunicationObject;
                return invokeHandler(svc);
            }
            catch (Exception ex)
            {   
                Abort(ex); 
                // If OnAbort returns normally, the failure shows up only as the default value; for
                // example, Test returns 0 and LoadSeries returns null.
                return default(Response);
            }
            finally
            {
                // Runs on both success and failure; client stays null when channel creation
                // failed, and then nothing is closed.
                CloseServiceChannel(client);
            }
        }

        /// <summary>
        /// Same flow as the generic overload, for contract methods that return no result.
        /// </summary>
        protected void CallService(Action<T> invokeHandler)
        {
            ICommunicationObject client = null;
            try
            {
                T svc = CreateServiceChannel();
                client = svc as ICommunicationObject;
                invokeHandler(svc);
            }
            catch (Exception ex)
            {  
                Abort(ex);
            }
            finally
            {
                CloseServiceChannel(client);
            }
        }

        #endregion

        private static void CloseServiceChannel(ICommunicationObject cobj)
        {
            if (cobj != null)
            {
                try
                {
                    // A faulted channel is left unclosed; if Close itself throws, the channel is
                    // aborted instead, which releases it without a graceful shutdown.
                    if (cobj.State != CommunicationState.Faulted)
                    {
                        cobj.Close();
                    }
                }
                catch
                {
                    cobj.Abort();
                }
            }
        }
    }

    /// <summary>
    /// Exposes the service contract directly by routing each method through CallService, and sends
    /// failures to the injected resolver.
    /// </summary>
    public class EdxInteractionServiceProxy : EdxServiceProxy<IServiceGARRALINDatabaseEdx>, IServiceGARRALINDatabaseEdx
    {
        private readonly IEdxInteractionCallServiceResolver _resolver;

        public EdxInteractionServiceProxy(IEdxInteractionCallServiceResolver resolver)
            : base("net.pipe://localhost/EViewsDataNavigation/EdxInteractionService")
        {
            _resolver = resolver;
        }

        protected override void OnAbort(Exception ex)
        {
            _resolver.OnAbort(ex);
        }
        public long Test()
        {
            return CallService(s => s.Test());
        }

        public ImportToEViewsResult LoadSeries(IList<EViewsTimeSeriesDTO> series)
        {
            return CallService(s => s.LoadSeries(series));
        }

        public void ShowDatabase()
        {
            CallService(s => s.ShowDatabase());
        }


        public EdxSetContextResult SetMnemonicPreference(MnemonicPreference mnemonicPreference)
        {
            return CallService(s => s.SetMnemonicPreference(mnemonicPreference));
        }


        public EdxGetContextResult GetMnemonicPreference()
        {
            return CallService(s => s.GetMnemonicPreference());
        }
    }
}
