using System;
using System.Collections.Generic;

namespace CrtImplementationDetails
{
	/// <summary>
	/// Stages of the module's start-up steps.
	/// </summary>
	internal class Progress
	{
		internal enum State
		{
			NotStarted,
			Started,
			Finished
		}
	}

	/// <summary>
	/// Thrown when the module fails to load.
	/// </summary>
	internal class ModuleLoadException : Exception
	{
		internal ModuleLoadException(string message)
			: base(message)
		{
		}

		internal ModuleLoadException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}

	/// <summary>
	/// Thrown when cleaning up after a failed load fails too; the second exception is kept.
	/// </summary>
	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		internal Exception NestedException;

		internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
			: base(message, innerException)
		{
			NestedException = nestedException;
		}
	}

	/// <summary>
	/// Runs the registered handlers when the application domain unloads.
	/// </summary>
	internal sealed class ModuleUninitializer
	{
		internal static ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

		private readonly List<EventHandler> handlers = new List<EventHandler>();

		private ModuleUninitializer()
		{
			AppDomain.CurrentDomain.DomainUnload += Run;
			AppDomain.CurrentDomain.ProcessExit += Run;
		}

		internal void AddHandler(EventHandler handler)
		{
			handlers.Add(handler);
		}

		private void Run(object source, EventArgs arguments)
		{
			// Last registered runs first, each once.
			for (int i = handlers.Count - 1; i >= 0; i--)
			{
				handlers[i](source, arguments);
			}
			handlers.Clear();
		}
	}

	/// <summary>
	/// Marks this module, so its handle can be reached through typeof.
	/// </summary>
	internal class ThisModule
	{
	}
}
