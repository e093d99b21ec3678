/*
 * Exposes Web API routes that drive an entity's daily workflow. They read the current instance or
 * one for a given day, along with its tasks. They also start, complete, override and roll back
 * tasks and whole instances. Reads go to the workflow query service and changes go to the workflow
 * command service, with AutoMapper converting between API models and service contracts. Reading
 * the current workflow also checks store time and the trading-day calendar, and it can create the
 * next instance. Every command passes the authenticated user's id as the acting user.
 */
using AutoMapper;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Financial.Services.Contracts.CommandServices;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Areas.Financial.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using System;
using System.Collections.Generic;
using System.Web.Http;
using Brinofen.Services.Shared.Exceptions;

namespace Brinofen.Web.UI.Areas.Financial.Api
{


	[Permission(Task.Workflow_CanView)]
	public class WorkflowController : RESTController
	{
		private readonly IMapper _mapper;
		private readonly IWorkflowQueryService _workflowQueryService;
		private readonly IEntityTimeQueryService _entityTimeQueryService;
		private readonly IAuthenticationService _authenticationService;
		private readonly IWorkflowCommandService _workflowCommandService;
		private readonly IMxDayQueryService _mxDayQueryService;
		private readonly IEntityZoneQueryService _entityZoneQueryService;

		/// <summary>
		/// The user authentication query service goes only to the base REST controller, and the
		/// other services are stored for the actions.
		/// </summary>
		public WorkflowController(IMapper mapper, IAuthenticationService authenticationService, IUserAuthenticationQueryService userAuthService, IEntityTimeQueryService entityTimeQueryService, 
			IWorkflowQueryService workflowQueryService, IWorkflowCommandService workflowCommandService, IMxDayQueryService mxDayQueryService, IEntityZoneQueryService entityZoneQueryService) : base(userAuthService)
		{
			_mapper = mapper;
			_authenticationService = authenticationService;
			_workflowQueryService = workflowQueryService;
			_entityTimeQueryService = entityTimeQueryService;
			_workflowCommandService = workflowCommandService;
			_mxDayQueryService = mxDayQueryService;
			_entityZoneQueryService = entityZoneQueryService;
		}

		[Route("Api/Entity/{entityId}/Financial/Workflow/CheckDependencies")]
		public IEnumerable<long> GetCheckDependencies([FromUri] long entityId, [FromUri] long instanceId, [FromUri] long taskId)
		{
			// Returns the sequence of ids from the query service as is.
			return _workflowQueryService.CheckDependencies(entityId, instanceId, taskId);
		}

		[Route("Api/Entity/{entityId}/Financial/Workflow/CompleteTask")]
		public bool PostCompleteTask([FromUri] long entityId, [FromUri] long workflowTaskId)
		{
			return _workflowCommandService.CompleteTask(_authenticationService.User.Id, entityId, workflowTaskId);
		}

		[Route("Api/Entity/{entityId}/Financial/Workflow/CompleteWorkflow")]
		public void PostCompleteWorkflow([FromUri] long entityId, [FromBody] Models.Workflow workflow)
		{
			// The client-supplied workflow is mapped into the service's response contract, because
			// that is the type the complete command takes.
			Brinofen.Financial.Services.Contracts.Responses.WorkflowResponse _response =
					_mapper.Map<Brinofen.Financial.Services.Contracts.Responses.WorkflowResponse>(workflow);
			_workflowCommandService.CompleteWorkflow(_authenticationService.User.Id, entityId, _response);
		}

		[Route("Api/Entity/{entityId}/Financial/Workflow/ForceCompleteWorkflow")]
		public void PostForceCompleteWorkflow([FromUri] long entityId, [FromUri] long instanceId)
		{
			_workflowCommandService.ForceCompleteWorkflow(_authenticationService.User.Id, entityId, instanceId);
		}

		[Route("Api/Entity/{entityId}/Financial/Workflow/CompleteWorkflowByDate")]
		public void PostCompleteWorkflowByDate([FromUri] long entityId, [FromUri] DateTime workflowDate)
		{
			// Loads the stored instance for the date instead of taking one from the body, then
			// completes it through the same command as PostCompleteWorkflow.
			Brinofen.Financial.Services.Contracts.Responses.WorkflowResponse _response = _workflowQueryService.GetInstanceByDate(entityId, workflowDate);
			_workflowCommandService.CompleteWorkflow(_authenticationService.User.Id, entityId, _response);
		}

		[Route("Api/Entity/{entityId}/Financial/Workflow/GetCurrentWorkflow")]
		public Models.Workflow GetCurrentWorkflow([FromUri] long entityId)
		{
			Brinofen.Financial.Services.Contracts.Responses.WorkflowResponse Workflow = _workflowQueryService.GetCurrentInstance(entityId);

			// A new instance is considered only when there is no current instance (null or 0 id)
			// or the current one has status 4. Otherwise the current instance is returned as is.
			if ((Workflow.InstanceID == null || Workflow.InstanceID == 0) || Workflow.StatusID == 4)
			{
				// Store-local time is used both to choose the start date and as the upper bound
				// for creating an instance.
				DateTime _storeDate = _entityTimeQueryService.GetCurrentStoreTime(entityId);
				int? _overrideSystemDate = null;

				// With no instance, the search starts from the day before the store date.
				// Otherwise it starts from the current instance's business day, and .Value throws
				// InvalidOperationException if that is null.
				DateTime _startDate = (Workflow.InstanceID == null || Workflow.InstanceID == 0) ? _storeDate.Date.AddDays(-1) : Workflow.BusinessDay.Value;

				DateTime _nextTradingDay;
				var _response = _mxDayQueryService.GetNextMxTradingDay(entityId, _startDate);
				if (_response.IsValid)
				{
					_nextTradingDay = _response.CalendarDay;
				}
				else
				{
					// An invalid calendar response aborts the request with
					// MissingResourceException, so nothing is created.
					throw new MissingResourceException("MxDay not found.");
				}

				// An instance is created only when the next trading day is not after the store
				// date. Say the store date is a Tuesday and the next trading day returned is that
				// Tuesday: an instance is created. If Wednesday is returned, nothing is created
				// and the existing response is returned.
				if (_response.IsValid && _nextTradingDay.Date <= _storeDate.Date)
				{
					Workflow = _workflowCommandService.CreateNewInstance(entityId, _nextTradingDay, _authenticationService.User.Id, _storeDate, _overrideSystemDate, null);
				}
			}

			// Maps whichever response is current, either the newly created instance or the one
			// originally loaded.
			return _mapper.Map<Models.Workflow>(Workflow);
		}

		[Route("Api/Entity/{entityId}/Financial/Workflow/GetWorkflowByDay")]
		public Models.Workflow GetWorkflowByDay([FromUri] long entityId, [FromUri] DateTime businessDay)
		{
			Brinofen.Financial.Services.Contracts.Responses.WorkflowResponse _response = _workflowQueryService.GetInstanceByDate(entityId, businessDay);
			return _mapper.Map<Models.Workflow>(_response);
		}

		[Route("Api/Entity/{entityId}/Financial/Workflow/GetTasksByDay")]
		public IEnumerable<Models.WorkflowTask> GetTasksByDay([FromUri] long entityId, [FromUri] DateTime businessDay)
		{
			IEnumerable<Brinofen.Financial.Services.Contracts.Responses.WorkflowTaskResponse> _responses = _workflowQueryService.GetTasksForDay(entityId, businessDay);
			return _mapper.Map<IEnumerable<Models.WorkflowTask>>(_responses);
		}

		[Route("Api/Entity/{entityId}/Financial/Workflow/GetWorkflowActive")]
		public bool GetWorkflowActive([FromUri] long entityId)
		{
            // Passes the literal zone "Active" and the group "Workflow Participation" to the zone
            // check.
            return _entityZoneQueryService.IsEntityInZone(entityId, "Active", "Workflow Participation");
        }

		[Route("Api/Entity/{entityId}/Financial/Workflow/OverrideTask")]
		public void PostOverrideTask([FromUri] long entityId, [FromUri] long workflowTaskId, [FromUri] string overrideReason)
		{
			// The override reason comes from the query string and is passed as is.
			_workflowCommandService.OverrideTask(_authenticationService.User.Id, entityId, workflowTaskId, overrideReason);
		}

		[Route("Api/Entity/{entityId}/Financial/Workflow/RollbackTask")]
		public void PostRollbackTask([FromUri] long entityId, [FromUri] long workflowTaskId)
		{
			_workflowCommandService.RollbackTask(_authenticationService.User.Id, entityId, workflowTaskId);
		}

		[Route("Api/Entity/{entityId}/Financial/Workflow/RollbackWorkflow")]
		public void PostRollbackWorkflow([FromUri] long entityId, [FromBody] WorkflowRollback workflow)
		{
			Brinofen.Financial.Services.Contracts.Responses.WorkflowResponse _response =
					_mapper.Map<Brinofen.Financial.Services.Contracts.Responses.WorkflowResponse>(workflow.Instance);
			_workflowCommandService.RollbackWorkflow(_authenticationService.User.Id, entityId, _response, workflow.RollbackReason);
		}

		[Route("Api/Entity/{entityId}/Financial/Workflow/StartTask")]
		public void PostStartTask([FromUri] long entityId, [FromUri] long workflowTaskId)
		{
			_workflowCommandService.StartTask(_authenticationService.User.Id, entityId, workflowTaskId);
		}

		[Route("Api/Entity/{entityId}/Financial/Workflow/RunTaskConfirmation")]
		public bool PostRunTaskConfirmation([FromUri] long entityId, [FromUri] long instanceId)
		{
			// The command returns a count, and only a count above zero gives true.
			return _workflowCommandService.RunTaskConfirmations(_authenticationService.User.Id, entityId, instanceId) > 0;
		}
	}
}
