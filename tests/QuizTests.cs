/*
 * Runs the whole quiz program on scripted console input and checks what it prints. Run swaps in a
 * reader over the script and a writer that captures output, calls _SmallBasicProgram._Main, and
 * then puts the real console back. After trims the captured text to start at the results section.
 * Each script must hold every line the program reads, because TextWindow.Read ends the process
 * when input runs out.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

// All runs share the console, so they stay in this one class and never run in parallel.
public class QuizTests
{
  /// <summary>
  /// These are the ten answers scored as right: the score test keeps the first ones and expects ten
  /// percent per kept key.
  /// </summary>
  static readonly string[] Keys = { "program", "3", "2", "for", "function", "4", "1", "3", "2", "4" };

  static string Run(params string[] lines)
  {
    TextReader input = Console.In;
    TextWriter output = Console.Out;
    var printed = new StringWriter();
    Console.SetIn(new StringReader(string.Join("\n", lines) + "\n"));
    Console.SetOut(printed);
    try
    {
      _SmallBasicProgram._Main();
    }
    finally
    {
      // Restoring in finally means a run that throws still leaves later tests with the real
      // console.
      Console.SetIn(input);
      Console.SetOut(output);
    }
    return printed.ToString();
  }

  /// <summary>
  /// This throws when the marker is missing, since IndexOf then gives -1.
  /// </summary>
  static string After(string text, string marker) => text.Substring(text.IndexOf(marker, StringComparison.Ordinal));

  [Fact]
  public void ChangedPasswordReplacesTheOldOneAtTheResults()
  {
    // The first password has a trailing space and is rejected. After the answers, the script
    // enters the old password and then the new one.
    string printed = Run(new[] { "1", "105043 ", "105043", "секрет", "Петров Пётр" }
      .Concat(Keys).Concat(new[] { "105043", "секрет", "" }).ToArray());

    Assert.Contains("Пароль введен неверно. Повторите попытку:\nВведите новый пароль:", printed);
    Assert.Contains("Пароль изменен. Начинается тестирование...", printed);
    string results = After(printed, "Тестирование окончено.");
    Assert.Contains("Пароль введен неверно. Повторите попытку:\n[поставочный пароль был изменен]\nТестируемый: Петров Пётр", results);
  }

  [Fact]
  public void TestShowsTheNameScoreAndRawAnswersBehindThePassword()
  {
    // These differ from Keys in three places: a capital in the first, a leading space in the ninth
    // and a wrong last answer. The 70% result counts all three as mistakes, so answers must match
    // exactly.
    string[] answers = { "Program", "3", "2", "for", "function", "4", "1", "3", " 2", "1" };
    string printed = Run(new[] { "2", "Иванов Иван Иванович" }.Concat(answers).Concat(new[] { "105043", "" }).ToArray());

    Assert.StartsWith("Добро пожаловать в Тесты по информатике: раздел Pascal!!!", printed);
    Assert.DoesNotContain("Вас приветствует утилита", printed);
    Assert.Contains("2) not(A or B)\n", printed);
    string results = After(printed, "Тестирование окончено.");
    Assert.DoesNotContain("Пароль введен неверно", results);
    Assert.DoesNotContain("[поставочный пароль был изменен]", results);
    Assert.Contains("Тестируемый: Иванов Иван Иванович", results);
    Assert.Contains("Результат тестирования: 70% (7 правильных ответов).", results);
    for (int i = 0; i < answers.Length; i++)
    {
      // Answers are echoed as typed, with their spaces and case.
      Assert.Contains("Ответ-" + (i + 1) + ":    " + answers[i] + "\n", results);
    }
    Assert.EndsWith("По всем вопросам обращаться на support@nordwind.example\nPress Enter to continue...\n", results);
  }

  [Theory]
  [InlineData(0, "шахматной доски", "0% (0 правильных ответов).")]
  [InlineData(1, "шахматной доски", "10% (1 правильный ответ).")]
  [InlineData(4, "шахматной доски", "40% (4 правильных ответа).")]
  [InlineData(5, "все четные числа", "50% (5 правильных ответов).")]
  [InlineData(9, "минимальное число", "90% (9 правильных ответов).")]
  public void ScorePicksTheTaskBandAndThePluralForm(int right, string task, string result)
  {
    // For right = 4 this gives four keys and then six "x", which is expected as 40% with
    // "правильных ответа".
    string[] answers = Keys.Select((key, i) => i < right ? key : "x").ToArray();
    string printed = Run(new[] { "2", "Сидоров" }.Concat(answers).Concat(new[] { "105043", "" }).ToArray());

    string taskLine = printed.Split('\n').Single(line => line.StartsWith("Задача:"));
    Assert.Contains(task, taskLine);
    Assert.Contains("Результат тестирования: " + result + "\n", printed);
  }
}
