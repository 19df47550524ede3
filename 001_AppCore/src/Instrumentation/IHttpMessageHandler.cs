/*
 * Sends an HTTP request asynchronously with a cancellation token and returns the response in a
 * task.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace AppCore.Instrumentation
{
    public interface IHttpMessageHandler
    {
        Task<HttpResponseMessage> Send(HttpRequestMessage request, CancellationToken cancellationToken);
    }
}
