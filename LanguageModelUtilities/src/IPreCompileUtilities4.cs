using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.LibManObject;

namespace PELTELOR.ElreVia.LanguageModelUtilities
{
    public interface IPreCompileUtilities4
    {
        IGetLibInformation CreateBufferLibInfo();

        /// <summary>The path of library-manager items by which proToLookIn references proToLookFor; false if none.</summary>
        bool GetItemPathFromProjectRec(Stack<ILibManItem> itemPath, IProject proToLookIn, Guid gdApp, IProject proToLookFor, IGetLibInformation libInfo);

        /// <summary>The variable of the name declared in the signature (null if none), with the signature that declares it.</summary>
        IVariable FindVar(ISignature2 signature, string stName, out ISignature2 foundIn);

        IConstantEvaluator CreateConstantEvaluator(IEvaluationContext context);

        /// <summary>The evaluation context of the application above the scope object of the project.</summary>
        IEvaluationContext2 CreateContext3(int nProj, int nProjScope, Guid gdScope, IGetLibInformation libInfo);

        IGetLibInformation CreateLibInfo();
    }
}
