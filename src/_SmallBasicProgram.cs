/*
 * Runs a console quiz on Pascal in the Small Basic text window. An optional teacher step replaces
 * the password, then the student gives a name and answers ten questions. Each exact match with an
 * expected answer adds one to a shared score, and that score picks one of three programming tasks.
 * A second password prompt guards the results, which show the name, the score as a percentage with
 * a matching Russian word for answers, and every raw reply. All state lives in static fields that
 * the single method writes and reads in one fixed order, so the check at the end always sees any
 * password set at the start.
 */
using Microsoft.SmallBasic.Library;

sealed class _SmallBasicProgram
{
  /// <summary>
  /// Password that both prompts compare against. It starts as a built-in value and, if option 1 is
  /// chosen, is replaced by the teacher's input for the rest of this run only, since nothing stores
  /// it elsewhere.
  /// </summary>
  static Primitive originalpass;
  /// <summary>
  /// Text flag rather than a bool, compared with "True" before the results so the report can note
  /// that the built-in password was replaced.
  /// </summary>
  static Primitive waspasschanged;
  /// <summary>
  /// Number of correct answers, from 0 to 10. It drives both the choice of task and the percentage.
  /// </summary>
  static Primitive count;
  static Primitive answ;
  static Primitive teacherpass;
  static Primitive fio;
  static Primitive answ1;
  static Primitive answ2;
  static Primitive answ3;
  static Primitive answ4;
  static Primitive answ5;
  static Primitive answ6;
  static Primitive answ7;
  static Primitive answ8;
  static Primitive answ9;
  static Primitive answ10;
  /// <summary>
  /// Ending of the score line, picked from count so the noun agrees with the number. It also
  /// carries the closing parenthesis opened in the result line.
  /// </summary>
  static Primitive otvet;

  internal static void _Main()
  {
    Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
    originalpass = "105043";
    waspasschanged = "False";
    count = 0;
    TextWindow.WriteLine("Добро пожаловать в Тесты по информатике: раздел Pascal!!!");
    TextWindow.WriteLine("Copyright Nordwind Labs (R) 2014");
    TextWindow.WriteLine("IF ALL TEXT INCLUDE THIS SEEN YOU WITH ISSUES IT MEANS WHAT YOU PC HAVE NOT GOT RUSSIAN LANGUAGE PACK");
    TextWindow.WriteLine("Для смены учительского пароля нажмите 1 и Enter. Для начала тестирования нажмите 2 и Enter:");
    // Any reply other than "1", including "2" or anything else, skips the password change and goes
    // straight to testing.
    answ = TextWindow.Read();
    
    if (answ == "1")
    {
      TextWindow.WriteLine("Вас приветствует утилита смены учительского пароля. Введите действующий пароль (он соответствует номеру поставки) и нажмите Enter:");
      teacherpass = TextWindow.Read();
      // Repeats with no attempt limit until the reply equals the current password, so the change
      // cannot start otherwise.
      while (true)
      {
        
        if (teacherpass == originalpass) {
          break;
        }
        TextWindow.WriteLine("Пароль введен неверно. Повторите попытку:");
        teacherpass = TextWindow.Read();
      }
      
      TextWindow.WriteLine("Введите новый пароль:");
      // Whatever is typed here, with no confirmation step, becomes the password required before
      // the results are shown.
      originalpass = TextWindow.Read();
      waspasschanged = "True";
      TextWindow.WriteLine("Пароль изменен. Начинается тестирование...");
    }
    
    TextWindow.WriteLine("Введите свою фамилию, имя и отчество и нажмите Enter:");
    fio = TextWindow.Read();
    
    TextWindow.WriteLine("Сейчас Вам будет предложено ответить на 10 тестовых вопросов, а также написать небольшую программу на языке Pascal.");
    TextWindow.WriteLine("Вопрос №1. С какого слова начинается ЛЮБАЯ программа на языке Pascal? Напечатайте это слово на клавиатуре маленькими буквами и нажмите Enter:");
    answ1 = TextWindow.Read();
    
    // Each answer adds one point only when the reply matches the expected text. A wrong or blank
    // reply leaves count unchanged.
    if (answ1 == "program")
    {
      count += 1;
    }
    
    TextWindow.WriteLine("Вопрос №2. Какого типа переменной не существует в языке Pascal? Введите цифру ответа и нажмите Enter. Варианты ответа:");
    TextWindow.WriteLine("1) comp;");
    TextWindow.WriteLine("2) extended;");
    TextWindow.WriteLine("3) double;");
    TextWindow.WriteLine("4) string;");
    answ2 = TextWindow.Read();
    
    if (answ2 == "3")
    {
      count += 1;
    }
    
    TextWindow.WriteLine("Вопрос №3. Каким будет значение переменной p после выполнения Листинга-1? Сейчас Вам будет представлен Листинг-1. Введите цифру ответа и нажмите Enter:");
    TextWindow.WriteLine("ЛИСТИНГ-1");
    TextWindow.WriteLine("    1. p:= 0;");
    TextWindow.WriteLine("    2. for i:= 1 downto 1000 do");
    TextWindow.WriteLine("    3. p:= p + 345");
    TextWindow.WriteLine("КОНЕЦ ЛИСТИНГА-1");
    TextWindow.WriteLine("Варианты ответа:");
    TextWindow.WriteLine("1) p = 345;");
    TextWindow.WriteLine("2) p = 0;");
    TextWindow.WriteLine("3) p = -345000");
    TextWindow.WriteLine("4) p = 345000");
    answ3 = TextWindow.Read();
    
    // Option 2 is scored because a downto loop from 1 down to 1000 runs zero times, leaving p at
    // its initial 0.
    if (answ3 == "2")
    {
      count += 1;
    }
    
    TextWindow.WriteLine("Вопрос №4. Петя хочет найти все решения от 1 до 1000 Диофантова уравнения вида a*x^3 + b*x^2 + c*x + d = 0 (знак * означает умножение, а знак ^ - возведение в степень. Возведение в степень выполняется раньше всего). Каким оператором цикла лучше всего воспользоваться Пете? Введите этот оператор с маленькой буквы и нажмите Enter:");
    answ4 = TextWindow.Read();
    
    if (answ4 == "for")
    {
      count += 1;
    }
    
    TextWindow.WriteLine("Вопрос №5. С какого слова начинается описание функции в Pascal? Введите это слово с маленькой буквы и нажмите Enter:");
    answ5 = TextWindow.Read();
    
    if (answ5 == "function")
    {
      count += 1;
    }
    
    TextWindow.WriteLine("Вопрос №6. Какой символ можно использовать для названия программы после слова program? Введите цифру ответа и нажмите Enter:");
    TextWindow.WriteLine("1) %");
    TextWindow.WriteLine("2) &");
    TextWindow.WriteLine("3) $");
    TextWindow.WriteLine("4) _");
    answ6 = TextWindow.Read();
    
    if (answ6 == "4")
    {
      count += 1;
    }
    
    TextWindow.WriteLine("Вопрос №7. Каким будет значение переменной p после выполнения Листинга-2? Сейчас Вам будет представлен Листинг-2. Введите цифру ответа и нажмите Enter:");
    TextWindow.WriteLine("ЛИСТИНГ-2");
    TextWindow.WriteLine("    1. p:= 0;");
    TextWindow.WriteLine("    2. for i:= 1 to 5 do");
    TextWindow.WriteLine("    3. p:= p + 2;");
    TextWindow.WriteLine("    4. p:= p * 10");
    TextWindow.WriteLine("КОНЕЦ ЛИСТИНГА-2");
    TextWindow.WriteLine("Варианты ответа:");
    TextWindow.WriteLine("1) p = 100");
    TextWindow.WriteLine("2) p = 10");
    TextWindow.WriteLine("3) p = 222220");
    TextWindow.WriteLine("4) p = 0");
    answ7 = TextWindow.Read();
    
    // Without begin/end only p:= p + 2 is in the loop. Five passes give 10, then p:= p * 10 runs
    // once to give 100, option 1.
    if (answ7 == "1")
    {
      count += 1;
    }
    
    TextWindow.WriteLine("Вопрос №8. Каким будет значение переменной p после выполнения Листинга-3? Сейчас Вам будет представлен Листинг-3 и варианты ответа. Введите цифру ответа и нажмите Enter:");
    TextWindow.WriteLine("ЛИСТИНГ-3");
    TextWindow.WriteLine("    1. p:= 0;");
    TextWindow.WriteLine("    2. for i:= 1 to 5 do");
    TextWindow.WriteLine("    3. begin");
    TextWindow.WriteLine("    4.   p:= p + 2;");
    TextWindow.WriteLine("    5.   p:= p * 10;");
    TextWindow.WriteLine("    6. end.");
    TextWindow.WriteLine("КОНЕЦ ЛИСТИНГА-3");
    TextWindow.WriteLine("1) p = 100");
    TextWindow.WriteLine("2) p = 10");
    TextWindow.WriteLine("3) p = 222220");
    TextWindow.WriteLine("4) p = 0");
    answ8 = TextWindow.Read();
    
    // With begin/end both statements repeat, giving 2, 20, 22, 220, 222, 2220, 2222, 22220, 22222,
    // 222220, so option 3 is scored.
    if (answ8 == "3")
    {
      count += 1;
    }
    
    TextWindow.WriteLine("Вопрос №9. Чему равносильно логическое выражение (not(A) and not(B))? Введите цифру ответа и нажмите Enter. Варианты ответа:");
    TextWindow.WriteLine("1) not(A) and B or A");
    TextWindow.WriteLine("2) not(A or B)");
    TextWindow.WriteLine("3) not(a or not(B))");
    TextWindow.WriteLine("4) A and B");
    answ9 = TextWindow.Read();
    
    // By De Morgan's law not(A) and not(B) equals not(A or B), which is option 2.
    if (answ9 == "2")
    {
      count += 1;
    }
    
    TextWindow.WriteLine("Вопрос №10. Пете нужно сравнить два числа A и B. Он написал программу, представленную в Листинге-4. Каким качеством НЕ обладает эта программа? Сейчас Вам будет представлен Листинг-4 и варианты ответа. Введите цифру ответа и нажмите Enter:");
    TextWindow.WriteLine("ЛИСТИНГ-4");
    TextWindow.WriteLine("    1. esli A > B do");
    TextWindow.WriteLine("    2. writeln(A)");
    TextWindow.WriteLine("КОНЕЦ ЛИСТИНГА-4");
    TextWindow.WriteLine("Варианты ответа:");
    TextWindow.WriteLine("1) результативность");
    TextWindow.WriteLine("2) достоверность");
    TextWindow.WriteLine("3) актуальность");
    TextWindow.WriteLine("4) понятность");
    answ10 = TextWindow.Read();
    
    if (answ10 == "4")
    {
      count += 1;
    }
    
    // Score bands choose the task: 0 to 4 gets the chessboard colour task, 5 to 8 the even numbers
    // task, and 9 or 10 the count of the minimum. For example, count 7 fails count < 5 and passes
    // count < 9.
    if (count < 5)
    {
      TextWindow.WriteLine("Задача: Заданы две клетки шахматной доски. Если они покрашены в один цвет, то выведите слово YES, а если в разные цвета – то NO. Код сохраните в личной папке.");
    }
    else
    {
      
      if (count < 9)
      {
        TextWindow.WriteLine("Задача: Выведите (через пробел) все четные числа от a до b (включительно). Код сохраните в личной папке.");
      }
      else
      {
        TextWindow.WriteLine("Задача: Дана последовательность, состоящая из n чисел. Выясните, сколько раз в ней встречается минимальное число. Сначала вводится число n, а потом последовательность. Код сохраните в личной папке.");
      }
    }
    
    TextWindow.WriteLine("Тестирование окончено. Введите учительский пароль для просмотра результатов:");
    teacherpass = TextWindow.Read();
    // Same unlimited loop as the change step, but it checks originalpass as it stands now, so
    // after a change only the new password opens the results.
    while (true)
    {
      
      if (teacherpass == originalpass) {
        break;
      }
      TextWindow.WriteLine("Пароль введен неверно. Повторите попытку:");
      teacherpass = TextWindow.Read();
    }
    
    if (waspasschanged == "True")
    {
      TextWindow.WriteLine("[поставочный пароль был изменен]");
    }
    
    // Chooses the noun form for 0 to 10: 0 and 5 to 10 share one plural ending, 1 takes the
    // singular, and 2 to 4 take another form. The 2 <= count test always holds on that branch,
    // since count only ever counts up from 0.
    if (count == 0)
    {
      otvet = " правильных ответов).";
    }
    else
    {
      
      if (count == 1)
      {
        otvet = " правильный ответ).";
      }
      else
      {
        
        if (2 <= count)
        {
          if (count <= 4)
          {
            otvet = " правильных ответа).";
          }
          else
          {
            otvet = " правильных ответов).";
          }
        }
      }
    }
    
    TextWindow.WriteLine("Тестируемый: " + fio);
    // Each question is worth 10 percent, so count 7 prints "70% (7" followed by the ending from
    // otvet, which supplies the closing ")."
    TextWindow.WriteLine("Результат тестирования: " + count * 10 + "% (" + count + otvet);
    TextWindow.WriteLine("Ответы на вопросы, введенные тестируемым:");
    // Raw replies are echoed as typed so the teacher can see which ones were wrong, since the
    // score kept only the total.
    TextWindow.WriteLine("Ответ-1:    " + answ1);
    TextWindow.WriteLine("Ответ-2:    " + answ2);
    TextWindow.WriteLine("Ответ-3:    " + answ3);
    TextWindow.WriteLine("Ответ-4:    " + answ4);
    TextWindow.WriteLine("Ответ-5:    " + answ5);
    TextWindow.WriteLine("Ответ-6:    " + answ6);
    TextWindow.WriteLine("Ответ-7:    " + answ7);
    TextWindow.WriteLine("Ответ-8:    " + answ8);
    TextWindow.WriteLine("Ответ-9:    " + answ9);
    TextWindow.WriteLine("Ответ-10:    " + answ10);
    
    TextWindow.WriteLine("По всем вопросам обращаться на support@nordwind.example");
    // Keeps the window open until a key is pressed, so the report can be read before the program
    // ends.
    TextWindow.PauseIfVisible();
    Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
  }
}
