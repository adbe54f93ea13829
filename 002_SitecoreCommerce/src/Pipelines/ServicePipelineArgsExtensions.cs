/*
 * Checks that a pipeline's request or result is of the type a processor needs, and returns it as
 * that type.
 */
namespace Sitecore.Commerce.Pipelines
{
    using Sitecore.Diagnostics;

    public static class ServicePipelineArgsExtensions
    {
        public static TRequest ValidateRequest<TRequest>(this ServicePipelineArgs args) where TRequest : class
        {
            Assert.ArgumentNotNull(args, "args");
            Assert.ArgumentCondition(args.Request is TRequest, "args.Request", "args.Request is " + typeof(TRequest).Name);
            return (TRequest)(object)args.Request;
        }

        public static TResult ValidateResult<TResult>(this ServicePipelineArgs args) where TResult : class
        {
            Assert.ArgumentNotNull(args, "args");
            Assert.ArgumentCondition(args.Result is TResult, "args.Result", "args.Result is " + typeof(TResult).Name);
            return (TResult)(object)args.Result;
        }
    }
}
