/*
 * Writes application messages and prompts to standard error and can read answers from standard
 * input. The constructor flag picks the mode. When it is set, information does not pause, and
 * every prompt lists its choices and returns the default. When it is clear, information waits for
 * Enter, and prompts loop until a known key, an empty line or end of input. The keyed Error,
 * Warning and Information overloads fold the key and arguments into the text with
 * MessageService.WithKey. GetKeys maps a PromptChoice to ordered key/result pairs, which serve
 * both for listing and for matching.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;

namespace ElreVia
{
  /// <summary>
  /// The message service of console mode. Errors, warnings and information go to standard error.
  /// A prompt is answered with its default unless text prompts are on (--textPrompts): then it is
  /// asked on the console and answered by typing the key of a choice, or Enter for the default.
  /// A message with a key keeps it and its arguments after the text.
  /// </summary>
  internal class ConsoleMessageService : IMessageService3
  {
    /// <summary>
    /// True makes the service non-interactive: no console input is ever read.
    /// </summary>
    private readonly bool _bAnswerWithDefault;

    public ConsoleMessageService(bool bAnswerWithDefault)
    {
      _bAnswerWithDefault = bAnswerWithDefault;
    }

    public void Error(string stMessage) { Write(Properties.Resources.Error, stMessage); }

    public void Error(string stMessage, string stMessageKey, params object[] messageArguments) { Error(MessageService.WithKey(stMessage, stMessageKey, messageArguments)); }

    public void Warning(string stMessage) { Write(Properties.Resources.Warning, stMessage); }

    public void Warning(string stMessage, string stMessageKey, params object[] messageArguments) { Warning(MessageService.WithKey(stMessage, stMessageKey, messageArguments)); }

    public void Information(string stMessage)
    {
      Write(Properties.Resources.Inforrmation, stMessage);
      // Only in interactive mode does information block until a line is read; at end of input
      // ReadLine returns null and execution goes on.
      if (!_bAnswerWithDefault)
      {
        Console.Error.WriteLine(Properties.Resources.EnterToContinue);
        Console.In.ReadLine();
      }
    }

    public void Information(string stMessage, string stMessageKey, params object[] messageArguments) { Information(MessageService.WithKey(stMessage, stMessageKey, messageArguments)); }

    public PromptResult Prompt(string stMessage, PromptChoice choice, PromptResult defaultResult, string stMessageKey, params object[] messageArguments)
    {
      // The key and arguments are dropped here; the message prints as given.
      return Prompt(stMessage, choice, defaultResult);
    }

    public PromptResult Prompt(string stMessage, PromptChoice choice, PromptResult defaultResult)
    {
      // The pairs are built once, so the listing and the matching below use the same keys.
      List<KeyValuePair<string, PromptResult>> keys = GetKeys(choice);
      Console.Error.WriteLine(stMessage);
      foreach (KeyValuePair<string, PromptResult> key in keys)
        Console.Error.WriteLine("  {0} - {1}{2}", key.Key, GetOption(key.Value), key.Value == defaultResult ? " *" : "");
      if (_bAnswerWithDefault)
      {
        // Without reading input, the default's option text is echoed after the list and the
        // default is returned.
        Console.Error.WriteLine(GetOption(defaultResult));
        return defaultResult;
      }
      // The cancel hint is printed only when the choice includes Cancel.
      if (keys.Exists(k => k.Value == PromptResult.Cancel))
        Console.Error.WriteLine(Properties.Resources.PromptCancelHeader, Properties.Resources.Key_Cancel);
      while (true)
      {
        string stAnswer = Console.In.ReadLine();
        // The input has ended or the user only pressed Enter: the default answers.
        if (stAnswer == null || stAnswer.Trim().Length == 0)
          return defaultResult;
        // Matching is case-insensitive on the trimmed answer, and the first equal key in list
        // order wins. An unknown answer is reported, and the loop reads again.
        foreach (KeyValuePair<string, PromptResult> key in keys)
          if (string.Equals(key.Key, stAnswer.Trim(), StringComparison.OrdinalIgnoreCase))
            return key.Value;
        Console.Error.WriteLine(Properties.Resources.PromptInvalidInput, stAnswer.Trim());
      }
    }

    private static void Write(string stLabel, string stMessage)
    {
      Console.Error.WriteLine("{0}: {1}", stLabel, stMessage);
    }

    private static string GetOption(PromptResult result)
    {
      switch (result)
      {
        case PromptResult.Yes: return Properties.Resources.Option_Yes;
        case PromptResult.No: return Properties.Resources.Option_No;
        case PromptResult.Cancel: return Properties.Resources.Option_Cancel;
        case PromptResult.Retry: return Properties.Resources.Option_Retry;
        case PromptResult.Abort: return Properties.Resources.Option_Abort;
        case PromptResult.Ignore: return Properties.Resources.Option_Ignore;
        // OK, and any value not listed above, fall back to the OK option text.
        default: return Properties.Resources.Option_OK;
      }
    }

    /// <summary>The keys of a choice; Abort and Ignore have no key string and take their option's first letter.</summary>
    internal static List<KeyValuePair<string, PromptResult>> GetKeys(PromptChoice choice)
    {
      // Choices not listed, OK alone among them, give a single OK result.
      List<PromptResult> results = new List<PromptResult>();
      switch (choice)
      {
        case PromptChoice.OKCancel: results.Add(PromptResult.OK); results.Add(PromptResult.Cancel); break;
        case PromptChoice.YesNo: results.Add(PromptResult.Yes); results.Add(PromptResult.No); break;
        case PromptChoice.YesNoCancel: results.Add(PromptResult.Yes); results.Add(PromptResult.No); results.Add(PromptResult.Cancel); break;
        case PromptChoice.RetryCancel: results.Add(PromptResult.Retry); results.Add(PromptResult.Cancel); break;
        case PromptChoice.AbortRetryIgnore: results.Add(PromptResult.Abort); results.Add(PromptResult.Retry); results.Add(PromptResult.Ignore); break;
        default: results.Add(PromptResult.OK); break;
      }
      List<KeyValuePair<string, PromptResult>> keys = new List<KeyValuePair<string, PromptResult>>();
      foreach (PromptResult result in results)
      {
        string stKey;
        switch (result)
        {
          case PromptResult.Yes: stKey = Properties.Resources.Key_Yes; break;
          case PromptResult.No: stKey = Properties.Resources.Key_No; break;
          case PromptResult.Cancel: stKey = Properties.Resources.Key_Cancel; break;
          case PromptResult.Retry: stKey = Properties.Resources.Key_Retry; break;
          case PromptResult.OK: stKey = Properties.Resources.Key_OK; break;
          // Abort and Ignore use the lower-cased first letter of their option text as key.
          default: stKey = GetOption(result).Substring(0, 1).ToLowerInvariant(); break;
        }
        keys.Add(new KeyValuePair<string, PromptResult>(stKey, result));
      }
      return keys;
    }
  }
}
