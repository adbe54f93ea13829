// Stand-in for the content-management host's rule engine: the context a rule is evaluated in, and
// the conditions it evaluates. A condition is evaluated through Evaluate; an operator condition
// compares with the operator that the rule names (OperatorId, the operator's name).
namespace Sitecore.Rules
{
  public class RuleContext
  {
  }
}

namespace Sitecore.Rules.Conditions
{
  using System;

  public enum ConditionOperator
  {
    Unknown,
    Equal,
    GreaterThanOrEqual,
    GreaterThan,
    LessThanOrEqual,
    LessThan,
    NotEqual
  }

  public abstract class WhenCondition<T> where T : RuleContext
  {
    public bool Evaluate(T ruleContext)
    {
      return this.Execute(ruleContext);
    }

    protected abstract bool Execute(T ruleContext);
  }

  public abstract class OperatorCondition<T> : WhenCondition<T> where T : RuleContext
  {
    public string OperatorId { get; set; }

    protected ConditionOperator GetOperator()
    {
      ConditionOperator conditionOperator;
      return Enum.TryParse(this.OperatorId, out conditionOperator) ? conditionOperator : ConditionOperator.Unknown;
    }
  }
}
