/*
 * Appends the request's lines to its cart when the result is still successful, numbering each new
 * line by its position and reporting the new ids on the result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Sitecore.Commerce.Entities.Carts;
using Sitecore.Commerce.Services.Carts;

namespace Sitecore.Commerce.Pipelines.Carts.AddCartLines
{
    /// <summary>
    /// Class that allows adding lines to an existing cart
    /// </summary>
    public class AddLinesToCart : PipelineProcessor<ServicePipelineArgs>
    {
        /// <summary>
        /// Performs the processing of adding lines to a cart
        /// </summary>
        /// <param name="args">The arguments to run the pipeline against</param>
        public override void Process(ServicePipelineArgs args)
        {
            var lineRequest =(CartLinesRequest) args.Request;
            if (args.Result.Success)
            {
                var cart = lineRequest.Cart;
                var newLineList = new List<CartLine>(cart.Lines);
                var newExternalCartLineIds = new List<string>();
                
                foreach (var line in lineRequest.Lines)
                {
                    // The id is the line count before this line is added, so a cart with 3 lines
                    // given 2 new ones assigns "3" and "4".
                    line.ExternalCartLineId = newLineList.Count().ToString(CultureInfo.InvariantCulture);
                    newExternalCartLineIds.Add(line.ExternalCartLineId);
                    newLineList.Add(line);
                }

                // The cart gets a new list; the old collection is left unchanged.
                cart.Lines = newLineList;
                ((CartResult)args.Result).AddedCartLineExternalIds = newExternalCartLineIds;
                ((CartResult)args.Result).Cart = cart;
            }
        }
    }
}
