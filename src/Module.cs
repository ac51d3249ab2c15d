/*
 * Starts the application inside IKVM's main-thread setup. It reports any escaping exception to the
 * Java thread group and then returns exit code 1.
 */
using System;
using System.Reflection;
using Object = java.lang.Object;
using IKVM.Attributes;
using ikvm.runtime;

class Module
{
	[STAThread]
	public static int Main(string[] args)
	{
		int rc;
		try
		{
			ikvm.runtime.Startup.enterMainThread();
			net.norlero.main.StartApplication(ikvm.runtime.Startup.glob(args, 0));
			rc = 0;
		}
		catch (Exception x)
		{
			// The .NET exception is converted to its Java form so that the thread group's
			// uncaughtException handler can receive it.
			Exception x2 = ikvm.runtime.Util.mapException(x);
			java.lang.Thread thread = java.lang.Thread.currentThread();
			thread.getThreadGroup().uncaughtException(thread, x2);
			rc = 1;
		}
		finally
		{
			// This runs after both success and failure, so the main thread is exited before the
			// exit code is returned.
			ikvm.runtime.Startup.exitMainThread();
		}
		return rc;
	}
}
