// Stand-in for the content-management host's background job and the status messages it keeps.
namespace Sitecore.Jobs
{
  using System.Collections.Generic;

  public class Job
  {
    public Job()
    {
      this.Status = new JobStatus();
    }

    public JobStatus Status { get; private set; }
  }

  public class JobStatus
  {
    public JobStatus()
    {
      this.Messages = new List<string>();
    }

    public List<string> Messages { get; private set; }
  }
}
