/*
 * Declares the WCF service contract that a client channel uses to reach the host program, with its
 * five operations and the data-contract types they pass. Each operation is marked for exposure, so
 * a channel built from this interface can call it by name.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace GARRALIN.DataInsight.Database.Edx.Contracts
{
    /// <summary>
    /// The host program's service on the local pipe, as EdxInteractionServiceProxy calls it.
    /// </summary>
    [ServiceContract]
    public interface IServiceGARRALINDatabaseEdx
    {
        [OperationContract]
        long Test();

        [OperationContract]
        ImportToEViewsResult LoadSeries(IList<EViewsTimeSeriesDTO> series);

        [OperationContract]
        void ShowDatabase();

        [OperationContract]
        EdxSetContextResult SetMnemonicPreference(MnemonicPreference mnemonicPreference);

        [OperationContract]
        EdxGetContextResult GetMnemonicPreference();
    }

    /// <summary>
    /// These data contracts declare no data members, so each one is serialized as an element with
    /// no content.
    /// </summary>
    [DataContract]
    public class ImportToEViewsResult { }

    [DataContract]
    public class EViewsTimeSeriesDTO { }

    [DataContract]
    public class EdxSetContextResult { }

    [DataContract]
    public class MnemonicPreference { }

    [DataContract]
    public class EdxGetContextResult { }
}
